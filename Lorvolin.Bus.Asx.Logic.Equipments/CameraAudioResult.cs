namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラ音声状態の取得結果
    /// </summary>
    public enum CameraAudioResult
    {
        /// <summary>取得成功</summary>
        OK = 0,
        /// <summary>取得成功（別名）</summary>
        Success = OK,
        /// <summary>取得失敗</summary>
        Ng = 1,
        /// <summary>取得失敗（別名）</summary>
        NG = Ng,
        /// <summary>取得失敗（別名）</summary>
        Error = Ng,
        /// <summary>取得失敗（別名）</summary>
        Unknown = Ng,
        /// <summary>タイムアウト</summary>
        Timeout = 2,
        /// <summary>音声無効</summary>
        Disable = 3,
        /// <summary>設定パラメータの格納中</summary>
        ParameterSetInProgress = 4
    }
}
