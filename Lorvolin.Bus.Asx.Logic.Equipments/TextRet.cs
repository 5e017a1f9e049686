namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// テキスト取得/設定結果
    /// </summary>
    public enum TextRet
    {
        /// <summary>成功</summary>
        Success = 0,
        /// <summary>テキストを書き込めない状態</summary>
        CantWriteDAM = 1,
        /// <summary>テキストを書き込めない状態（別名）</summary>
        NotRecordMode = CantWriteDAM,
        /// <summary>失敗</summary>
        Faild = 2,
        /// <summary>失敗（別名）</summary>
        IsUncorresponding = Faild,
        /// <summary>失敗（別名）</summary>
        NoEquipment = Faild
    }
}
