namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラーム処理の種別です。値は CalbetoKind の対応する警報の種類と同じです。
    /// </summary>
    public enum AlarmKind : byte
    {
        /// <summary>
        /// 機器異常通知（CalbetoKind.Error / CalbetoKind.Ptz）
        /// </summary>
        ERROR_NOTIFICATION = (byte)CalbetoKind.Error,
    }
}
