/*
 * Declares enumerations for header encoding, mail server protocol and login method, message
 * priority, proxy type, and internal connection and content modes; no member sets a value, so each
 * number is its position counting from zero.
 */
namespace EAGetMail
{
    /// <summary>
    /// Same names as HeaderEncodingType in a different order, so the numbers differ: an integer
    /// cast of EncodingNone (1 here) to HeaderEncodingType gives EncodingQuotedPrintable.
    /// </summary>
    internal enum HeaderEncodingChoice
    {
        EncodingAuto,
        EncodingNone,
        EncodingQuotedPrintable,
        EncodingBase64
    }
    internal enum ConnectionMode
    {
        Direct,
        Tunneled,
        Secured
    }
    internal enum ContentPolicy
    {
        Permissive,
        Strict,
        Custom
    }
    public enum HeaderEncodingType
    {
        EncodingAuto,
        EncodingQuotedPrintable,
        EncodingBase64,
        EncodingNone
    }
    public enum ServerProtocol
    {
        Pop3,
        Imap4
    }
    public enum ServerAuthType
    {
        AuthLogin,
        AuthCRAM5,
        AuthNTLM
    }
    public enum MailPriority
    {
        Normal,
        High,
        Low
    }
    public enum SocksProxyProtocol
    {
        Socks4,
        Socks5,
        Http
    }
}
