namespace Lorvolin.Bus.Asx.FW.Equipments
{
    ///<summary >
    /// CapabilityCgiResultクラス
    ///</summary>
    public enum CapabilityCgiResult
    {
        /// 未実行
        NoOperation = 0,
        /// 処理が完了
        Ok,
        /// 処理が弾かれた
        Ng,
        /// 処理が指定のフォーマットエラー
        FormatError,
        /// 処理が完了（別名）
        Succeed = Ok,
        /// 処理が完了（別名）
        OK = Ok
    };
}
