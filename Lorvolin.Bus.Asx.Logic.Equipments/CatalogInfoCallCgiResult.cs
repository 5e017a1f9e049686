namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カタログ情報取得CGIの結果
    /// </summary>
    public enum CatalogInfoCallCgiResult
    {
        /// <summary>正常</summary>
        OK = 0,
        /// <summary>正常（別名）</summary>
        Ok = OK,
        /// <summary>正常（別名）</summary>
        Success = OK,
        /// <summary>正常（別名）</summary>
        Successful = OK,
        /// <summary>正常（別名）</summary>
        Succeeded = OK,
        /// <summary>失敗</summary>
        Fail = 1,
        /// <summary>アクセス数超過</summary>
        AccessError = 2,
        /// <summary>アクセス数超過（別名）</summary>
        AccessCountOver = AccessError,
        /// <summary>通信エラー</summary>
        CommError = 3,
        /// <summary>通信エラー（別名）</summary>
        Error = CommError,
        /// <summary>通信エラー（別名）</summary>
        HttpError = CommError,
        /// <summary>通信エラー（別名）</summary>
        Failed = CommError,
        /// <summary>通信エラー（別名）</summary>
        NG = CommError,
        /// <summary>通信エラー（別名）</summary>
        NgReceivedCgiError = CommError,
        /// <summary>通信エラー（別名）</summary>
        Unknown = CommError,
        /// <summary>通信エラー（別名）</summary>
        ReadCgiFailure = CommError,
        /// <summary>通信エラー（別名）</summary>
        Timeout = CommError,
        /// <summary>受付不可</summary>
        NotAcceptable = 4,
        /// <summary>応答の解析エラー</summary>
        XmlParserError = 5,
        /// <summary>応答の解析エラー（別名）</summary>
        AllNG = XmlParserError,
        /// <summary>応答の解析エラー（別名）</summary>
        AnalyzeError = XmlParserError,
        /// <summary>応答の解析エラー（別名）</summary>
        AnalyzeFailed = XmlParserError,
        /// <summary>応答の解析エラー（別名）</summary>
        AnalyzeNG = XmlParserError,
        /// <summary>応答の解析エラー（別名）</summary>
        ParseError = XmlParserError,
        /// <summary>応答の解析エラー（別名）</summary>
        Exception = XmlParserError,
        /// <summary>認証エラー</summary>
        Authorization = 6,
        /// <summary>認証エラー（別名）</summary>
        AuthorizationError = Authorization,
        /// <summary>端子情報エラー</summary>
        TerminalError = 7,
        /// <summary>端子情報エラー（別名）</summary>
        TerminalInfoError = TerminalError
    }
}
