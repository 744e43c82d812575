namespace jikdl
{
    /// <summary>
    /// 認証コールバック
    /// </summary>
    /// <param name="username">ユーザ名</param>
    /// <param name="password">パスワード</param>
    /// <returns>認証結果</returns>
    internal delegate zdqhv<bool> AuthenticationCallback(string username, string password);
}
