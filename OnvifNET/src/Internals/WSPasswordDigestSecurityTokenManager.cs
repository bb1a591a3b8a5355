/*
 * Token manager that swaps in a WSPasswordDigestSecurityTokenSerializer holding this manager's
 * time offset.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.IdentityModel.Selectors;
using System.ServiceModel.Security;
using System.IdentityModel.Policy;
using System;

namespace OnvifNET.Internals
{
    class WSPasswordDigestSecurityTokenManager : ClientCredentialsSecurityTokenManager
    {
        /// <summary>
        /// Set by WSPasswordDigestCredentials after construction.
        /// </summary>
        public TimeSpan DateTimeDelta { get; set; }

        public WSPasswordDigestSecurityTokenManager(WSPasswordDigestCredentials cred) : base(cred)
        {
        }

        public override SecurityTokenSerializer CreateSecurityTokenSerializer(SecurityTokenVersion version)
        {
            // Ignores the version argument and always uses WS-Security 1.1.
            return new WSPasswordDigestSecurityTokenSerializer(SecurityVersion.WSSecurity11) { DateTimeDelta = this.DateTimeDelta };
        }
    }
}
