namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Delegate for encrypting snapshot saved data.
    /// </summary>
    /// <param name="encrypt">if set to <c>true</c>, encrypt; if set to <c>false</c>, decrypt.</param>
    /// <param name="data">The bytes to encrypt or decrypt.</param>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
