/*
 * Client credentials that pass a time offset into each security token manager they create, and
 * keep that offset when cloned.
 */
using System.ServiceModel.Description;
using System.IdentityModel.Selectors;
using System.ServiceModel.Security.Tokens;
using System.ServiceModel.Security;
using System.IdentityModel.Tokens;
using System.ServiceModel;
using System;
using System.IdentityModel.Policy;

namespace OnvifNET.Internals
{
    class WSPasswordDigestCredentials : ClientCredentials
    {
        /// <summary>
        /// Copied into every token manager and clone; zero by default.
        /// </summary>
        public TimeSpan DateTimeDelta { get; set; }

        public WSPasswordDigestCredentials()
        {
        }

        /// <summary>
        /// Used by CloneCore. The base copies the inherited credentials, and the caller sets
        /// DateTimeDelta.
        /// </summary>
        protected WSPasswordDigestCredentials(WSPasswordDigestCredentials cc) : base(cc)
        {
        }

        public override SecurityTokenManager CreateSecurityTokenManager()
        {
            return new WSPasswordDigestSecurityTokenManager(this) { DateTimeDelta = this.DateTimeDelta };
        }

        protected override ClientCredentials CloneCore()
        {
            // The initializer carries DateTimeDelta over because the copy constructor does not.
            return new WSPasswordDigestCredentials(this) { DateTimeDelta = this.DateTimeDelta };
        }
    }
}
