using Lorvolin.Bus.Asx.Logic.Equipments.Nd400;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// HD300コンポーネントクラス。
    /// HD300はND400と同じCGIでレコーダへログオン（UID取得）し、状態を取得します。
    /// ライブ・再生等のコマンドはND400の部品を使い、カメラ操作と状態取得はHD300の部品を使います。
    /// </summary>
    public class Hd300Component : Nd400Component
    {
    }
}
