/*
 * Stand-in for LogonUser of Windows' advapi32, which Impersonator (001_CalnonexUtil,
 * Net/LDAP/Impersonator.cs) calls; this machine has no Windows logon. Mono loads this library,
 * built as libadvapi32.so, for [DllImport("advapi32")]. There are no Windows accounts here, so
 * the logon hands back the token of the current user: under Mono a token is a Unix user id, and
 * impersonating it leaves the code running as the user it already runs as. The password is
 * checked later by the directory server the caller binds to.
 * Also the stand-in for CryptAcquireContext and CryptSetProvParam, which Util/Certificados.cs
 * (006_VistoriaProPELSATRANegocio) calls through Util/SafeNativeMethods.cs. A provider context
 * remembers the key container and provider it was opened on and the PIN set on it. A handle that
 * was not acquired here, or a parameter other than the two PINs, fails: FALSE, with errno EINVAL
 * as the call's last error.
 */
#include <unistd.h>
#include <stdint.h>
#include <errno.h>
#include <stdlib.h>
#include <string.h>

int LogonUser(const char *user, const char *domain, const char *password,
              int logonType, int logonProvider, intptr_t *token)
{
    (void)user; (void)domain; (void)password; (void)logonType; (void)logonProvider;
    *token = (intptr_t)geteuid();
    return 1;
}

#define PP_KEYEXCHANGE_PIN 32
#define PP_SIGNATURE_PIN 33

typedef struct contexto {
    char container[256];
    char provider[256];
    unsigned type;
    unsigned flags;
    char pin[256];
    struct contexto *prox;
} contexto;

static contexto *contextos;

static void copia(char *dest, const char *orig, size_t max)
{
    dest[0] = 0;
    if (orig) {
        strncpy(dest, orig, max - 1);
        dest[max - 1] = 0;
    }
}

int CryptAcquireContextA(intptr_t *prov, const char *container, const char *provider,
                         unsigned type, unsigned flags)
{
    contexto *c;
    if (prov == NULL) {
        errno = EINVAL;
        return 0;
    }
    c = calloc(1, sizeof(contexto));
    if (c == NULL) {
        errno = ENOMEM;
        return 0;
    }
    copia(c->container, container, sizeof c->container);
    copia(c->provider, provider, sizeof c->provider);
    c->type = type;
    c->flags = flags;
    c->prox = contextos;
    contextos = c;
    *prov = (intptr_t)c;
    return 1;
}

int CryptSetProvParam(intptr_t prov, unsigned param, const unsigned char *dados, unsigned flags)
{
    contexto *c = contextos;
    size_t n = 0;
    (void)flags;
    while (c && (intptr_t)c != prov) c = c->prox;
    if (c == NULL || dados == NULL || (param != PP_KEYEXCHANGE_PIN && param != PP_SIGNATURE_PIN)) {
        errno = EINVAL;
        return 0;
    }
    /* The PIN is text; it ends at the first byte that is not printable ASCII. */
    while (n < sizeof c->pin - 1 && dados[n] >= 0x20 && dados[n] < 0x7f) {
        c->pin[n] = (char)dados[n];
        n++;
    }
    c->pin[n] = 0;
    return 1;
}
