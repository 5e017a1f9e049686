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
        /// 完了（呼び出し側が使う別名）
        Success=Ok,
        /// 完了（別名）
        OK=Ok,
        /// 完了（別名）
        Normal=Ok,
        /// 完了（別名）
        Active=Ok,
        /// 完了（別名）
        Good=Ok,
        /// 完了（別名）
        Executed=Ok,
        /// 完了（別名）
        NONE=Ok,
        /// 実装されていない（別名）
        NG_NotImplemented=NotImplemented,
        /// 実行許可されていない（別名）
        NG_NotPermitted=NotPermitted,
    };
}
