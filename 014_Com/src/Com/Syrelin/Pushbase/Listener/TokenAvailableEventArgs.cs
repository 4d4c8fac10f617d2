using System;
using Com.Syrelin.Pushbase.Model;

namespace Com.Syrelin.Pushbase.Listener
{
    /// <summary>
    /// Carries the token that TokenAvailableListener.onTokenAvailable was given.
    /// </summary>
    public partial class TokenAvailableEventArgs : EventArgs
    {
        public TokenAvailableEventArgs(Token token)
        {
            this.token = token;
        }

        Token token;

        public Token Token
        {
            get { return token; }
        }
    }
}
