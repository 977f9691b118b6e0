using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;
using GooglePlayGames.Native;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames
{
    /// <summary>
    /// The object that fetches Web API token(s).
    /// </summary>
    internal interface TokenClient
    {
        /// <summary>
        /// Retrieves the email address that was used to log in.
        /// </summary>
        string GetEmail();
        /// <summary>
        /// Retrieves the email address that was used to log in.
        /// </summary>
        void GetEmail(System.Action<CommonStatusCodes,string> callback);

        /// <summary>
        /// Retrieves the OAuth 2 access token that was used to log in.
        /// </summary>
        string GetAccessToken();

        /// <summary>
        /// Retrieves the ID token.
        /// </summary>
        void GetIdToken(string serverClientId, System.Action<String> idTokenCallback);

        /// <summary>
        /// Sets the rationale as to why we need to ask for Play Games permissions.
        /// </summary>
        void SetRationale(string rationale);
    }
}
