/*
 * Logs on a Windows account with the stored user, domain and password through LogonUser, and makes
 * the calling thread run under it until Undo. Impersonate must succeed before Undo is called,
 * because Undo uses the context that Impersonate stores in FContext.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;

namespace Calnonex.Util.Net.LDAP
{
    /// <summary>
    /// Runs the calling thread as the given Windows account from Impersonate until Undo.
    /// </summary>
    public class Impersonator
    {
        private const int LOGON32_LOGON_INTERACTIVE = 2;
        private const int LOGON32_PROVIDER_DEFAULT = 0;

        [DllImport("advapi32", SetLastError = true)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword,
            int dwLogonType, int dwLogonProvider, out SafeAccessTokenHandle phToken);

        private string FUser;
        private string FDomain;
        private string FPassword;
        private WindowsImpersonationContext FContext;

        public Impersonator(string user, string domain, string password)
        {
            FUser = user;
            FDomain = domain;
            FPassword = password;
        }

        public void Impersonate()
        {
            SafeAccessTokenHandle token;
            // A failed logon throws Win32Exception with the error code LogonUser left behind;
            // SetLastError on the import is what lets Marshal.GetLastWin32Error read it.
            if (!LogonUser(FUser, FDomain, FPassword, LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, out token))
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            using (token)
            {
                FContext = WindowsIdentity.Impersonate(token.DangerousGetHandle());
            }
        }

        public void Undo()
        {
            // FContext is null until Impersonate has succeeded.
            FContext.Undo();
        }
    }
}
