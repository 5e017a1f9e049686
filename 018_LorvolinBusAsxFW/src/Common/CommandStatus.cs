namespace Lorvolin.Bus.Asx.FW.Common
{
    ///<summary >
    /// CommandStatusクラス
    ///</summary>
    public enum CommandStatus
    {
        /// 完了
        Ok=0,
        /// 実装されていない
        NotImplemented=-1,
        /// 実行許可されていない
        NotPermitted=-2,
    };
}
