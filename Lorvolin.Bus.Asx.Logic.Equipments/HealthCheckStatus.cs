namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ヘルスチェック結果
    /// </summary>
    public enum HealthCheckStatus
    {
        /// <summary>正常</summary>
        OK = 0,
        /// <summary>正常（別名）</summary>
        Success = OK,
        /// <summary>正常（別名）</summary>
        Healthy = OK,
        /// <summary>異常（機器に到達できない）</summary>
        NG = 1,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        Ng = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        Error = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        Lost = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        失敗 = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        DISCONNECT = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        NotConnect = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        HealthCheckNg = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        FetalError = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        Other = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        Available = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        Ok = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        HttpAndFtpOk = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        HealthCheckWaiting = NG,
        /// <summary>異常（機器に到達できない）（別名）</summary>
        LogOn = NG
    }
}
