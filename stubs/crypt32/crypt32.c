/*
 * Stand-in for CertSetCertificateContextProperty of Windows' crypt32, which Util/Certificados.cs
 * (006_VistoriaProPELSATRANegocio) calls through Util/SafeNativeMethods.cs; this machine has no
 * CryptoAPI. Mono loads this library, built as libcrypt32.so, for [DllImport("crypt32")].
 * Like the Windows function it keeps, per certificate context, the value of each property set
 * on it (the caller sets CERT_KEY_PROV_HANDLE_PROP_ID, the provider context holding the key's
 * PIN); a null value removes the property. A null certificate context fails: FALSE, with errno
 * EINVAL as the call's last error.
 */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>

typedef struct propriedade {
    const void *cert;
    unsigned id;
    const void *valor;
    struct propriedade *prox;
} propriedade;

static propriedade *propriedades;

static propriedade **procura(const void *cert, unsigned id)
{
    propriedade **p = &propriedades;
    while (*p && !((*p)->cert == cert && (*p)->id == id)) p = &(*p)->prox;
    return p;
}

int CertSetCertificateContextProperty(const void *cert, unsigned id, unsigned flags, const void *valor)
{
    propriedade **p;
    (void)flags;
    if (cert == NULL) {
        errno = EINVAL;
        return 0;
    }
    p = procura(cert, id);
    if (valor == NULL) {
        if (*p) {
            propriedade *velha = *p;
            *p = velha->prox;
            free(velha);
        }
        return 1;
    }
    if (*p == NULL) {
        *p = calloc(1, sizeof(propriedade));
        if (*p == NULL) {
            errno = ENOMEM;
            return 0;
        }
        (*p)->cert = cert;
        (*p)->id = id;
    }
    (*p)->valor = valor;
    return 1;
}
