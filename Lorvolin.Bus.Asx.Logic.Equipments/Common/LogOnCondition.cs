namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// ログオン処理中にエラーが発生した時の方針
    /// </summary>
    public enum LogOnCondition
    {
        /// <summary>通常</summary>
        Normal = 0,
        /// <summary>通常（別名）</summary>
        LiveMode = Normal,
        /// <summary>ユーザ操作（ヘルスチェック異常時もログオンする）</summary>
        UserOperation = 1,
        /// <summary>ユーザ操作（ヘルスチェック異常時もログオンする）（別名）</summary>
        Play = UserOperation,
        /// <summary>ユーザ操作（ヘルスチェック異常時もログオンする）（別名）</summary>
        LiveAndMonitoring = UserOperation,
        /// <summary>ユーザ操作（ヘルスチェック異常時もログオンする）（別名）</summary>
        EveryCase = UserOperation,
        /// <summary>ユーザ操作（ヘルスチェック異常時もログオンする）（別名）</summary>
        Before = UserOperation,
        /// <summary>一時的なログオン</summary>
        Temporary = 2,
        /// <summary>一時的なログオン（別名）</summary>
        NonAlert = Temporary,
        /// <summary>一時的なログオン（別名）</summary>
        NotAppendingUid = Temporary,
        /// <summary>一時的なログオン（別名）</summary>
        BeforeSearch = Temporary,
        /// <summary>一時的なログオン（別名）</summary>
        Download = Temporary
    }
}
