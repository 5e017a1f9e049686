namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 繰り返しルーチンの次の処理状態の指定
    /// </summary>
    public enum StateChangeType
    {
        /// <summary>現在の処理を繰り返す</summary>
        Current = 0,
        /// <summary>現在の処理を繰り返す（別名）</summary>
        Stay = Current,
        /// <summary>現在の処理を繰り返す（別名）</summary>
        SameState = Current,
        /// <summary>現在の処理を繰り返す（別名）</summary>
        Initial = Current,
        /// <summary>前の処理へ</summary>
        Previous = 1,
        /// <summary>次の処理へ</summary>
        Next = 2,
        /// <summary>次の処理へ（別名）</summary>
        MoveNextState = Next,
        /// <summary>次の処理へ（別名）</summary>
        NextState = Next,
        /// <summary>次の処理へ（別名）</summary>
        Going = Next,
        /// <summary>次の処理へ（別名）</summary>
        SucceedToNextState = Next,
        /// <summary>次の処理へ（別名）</summary>
        At = Next,
        /// <summary>JumpStateNameの処理へ</summary>
        Jump = 3,
        /// <summary>JumpStateNameの処理へ（別名）</summary>
        SucceedToJumpState = Jump,
        /// <summary>JumpStateNameの処理へ（別名）</summary>
        Skip = Jump
    }
}
