/*
 * Writes user name tokens as UsernameToken elements that carry a password digest, and leaves every
 * other token to the base WSSecurityTokenSerializer. Each write draws a new random nonce and
 * stamps Created from the clock plus DateTimeDelta. It hashes the nonce and Created together with
 * the password, then writes the digest, the nonce and the same Created string, so that the
 * receiver can repeat the hash.
 */
using System;
using System.Globalization;
using System.IdentityModel.Tokens;
using System.Security.Cryptography;
using System.ServiceModel.Security;
using System.Text;
using System.Xml;

namespace OnvifNET.Internals
{
    /// <summary>
    /// Writes a user name token as a WS-Security UsernameToken with PasswordDigest, Nonce and
    /// Created (UsernameToken Profile 1.0), as ONVIF devices expect. Created is taken on the
    /// camera's clock: the PC's UTC time shifted by DateTimeDelta.
    /// </summary>
    class WSPasswordDigestSecurityTokenSerializer : WSSecurityTokenSerializer
    {
        const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        const string WsuNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        const string PasswordDigestType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest";
        const string Base64BinaryEncoding = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";

        /// <summary>
        /// Added to DateTime.UtcNow. The default of zero uses the PC's own clock. For example, a
        /// device 90 seconds ahead needs +00:01:30.
        /// </summary>
        public TimeSpan DateTimeDelta { get; set; }

        public WSPasswordDigestSecurityTokenSerializer(SecurityVersion securityVersion) : base(securityVersion)
        {
        }

        protected override bool CanWriteTokenCore(SecurityToken token)
        {
            // Claiming UserNameSecurityToken here is what sends those tokens into the digest
            // branch of WriteTokenCore.
            return token is UserNameSecurityToken || base.CanWriteTokenCore(token);
        }

        protected override void WriteTokenCore(XmlWriter writer, SecurityToken token)
        {
            var userToken = token as UserNameSecurityToken;
            if (userToken == null)
            {
                base.WriteTokenCore(writer, token);
                return;
            }

            // A new nonce is drawn on every write, so two messages sent in the same second still
            // get different digests.
            var nonce = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(nonce);
            // Fractional seconds are dropped. For example, 10:15:42.9 UTC with a 30 s delta gives
            // the time part 10:16:12Z.
            string created = (DateTime.UtcNow + DateTimeDelta).ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);

            // Password_Digest = Base64(SHA-1(nonce + created + password))
            byte[] createdAndPassword = Encoding.UTF8.GetBytes(created + userToken.Password);
            // The nonce bytes come first, then the UTF-8 bytes of Created plus the password.
            // Created is 20 ASCII bytes, so the password "abc" gives 16 + 23 = 39 bytes.
            var digestInput = new byte[nonce.Length + createdAndPassword.Length];
            Buffer.BlockCopy(nonce, 0, digestInput, 0, nonce.Length);
            Buffer.BlockCopy(createdAndPassword, 0, digestInput, nonce.Length, createdAndPassword.Length);
            string digest;
            // SHA-1 yields 20 bytes, which Base64 turns into 28 characters.
            using (var sha1 = SHA1.Create())
                digest = Convert.ToBase64String(sha1.ComputeHash(digestInput));

            writer.WriteStartElement("wsse", "UsernameToken", WsseNamespace);
            writer.WriteAttributeString("wsu", "Id", WsuNamespace, token.Id);
            writer.WriteElementString("wsse", "Username", WsseNamespace, userToken.UserName);
            writer.WriteStartElement("wsse", "Password", WsseNamespace);
            writer.WriteAttributeString("Type", PasswordDigestType);
            writer.WriteString(digest);
            writer.WriteEndElement();
            writer.WriteStartElement("wsse", "Nonce", WsseNamespace);
            writer.WriteAttributeString("EncodingType", Base64BinaryEncoding);
            // These are the same raw nonce bytes that were hashed, so the receiver can rebuild the
            // digest input.
            writer.WriteString(Convert.ToBase64String(nonce));
            writer.WriteEndElement();
            // This must be the exact string that was hashed above. Any other formatting would make
            // the digest check fail.
            writer.WriteElementString("wsu", "Created", WsuNamespace, created);
            writer.WriteEndElement();
        }
    }
}
