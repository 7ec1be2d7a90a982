/*
 * Stands in for Windows' winhttp.dll, which Linux does not have: the four calls that
 * Win32Api imports. PAC scripts are downloaded with libcurl and evaluated with pacparser;
 * autodetection reads the resolver's DNS domain and the dhclient lease file.
 * Strings cross as UTF-16; failures return FALSE with errno set to the WinHTTP error code.
 */
#include <errno.h>
#include <iconv.h>
#include <netdb.h>
#include <resolv.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <curl/curl.h>
#include <pacparser.h>

#define ERROR_INVALID_PARAMETER 87
#define ERROR_WINHTTP_BAD_AUTO_PROXY_SCRIPT 12166
#define ERROR_WINHTTP_UNABLE_TO_DOWNLOAD_SCRIPT 12167
#define ERROR_WINHTTP_AUTODETECTION_FAILED 12180
#define WINHTTP_AUTOPROXY_CONFIG_URL 0x2
#define WINHTTP_AUTO_DETECT_TYPE_DHCP 0x1
#define WINHTTP_AUTO_DETECT_TYPE_DNS_A 0x2
#define WINHTTP_ACCESS_TYPE_NO_PROXY 1
#define WINHTTP_ACCESS_TYPE_NAMED_PROXY 3

typedef int BOOL;
typedef unsigned short WCHAR;

typedef struct {
    int dwFlags;
    int dwAutoDetectFlags;
    const WCHAR *lpszAutoConfigUrl;
    void *lpvReserved;
    int dwReserved;
    BOOL fAutoLogonIfChallenged;
} WINHTTP_AUTOPROXY_OPTIONS;

typedef struct {
    int dwAccessType;
    WCHAR *lpszProxy;
    WCHAR *lpszProxyBypass;
} WINHTTP_PROXY_INFO;

typedef struct {
    char *agent;
} SESSION;

typedef struct {
    char *data;
    size_t size;
} BUFFER;

/* Converts between UTF-16 and UTF-8; the result is malloc'd and ends in a zero unit. */
static char *convert(const char *to, const char *from, const char *in, size_t in_size) {
    size_t out_size = in_size * 2 + 4;
    char *out = calloc(1, out_size);
    char *out_p = out;
    size_t out_left = out_size - 2;
    iconv_t cd = iconv_open(to, from);
    iconv(cd, (char **)&in, &in_size, &out_p, &out_left);
    iconv_close(cd);
    return out;
}

static char *to_utf8(const WCHAR *s) {
    size_t n = 0;
    if (!s)
        return NULL;
    while (s[n])
        n++;
    return convert("UTF-8", "UTF-16LE", (const char *)s, n * sizeof(WCHAR));
}

static WCHAR *to_utf16(const char *s) {
    return (WCHAR *)convert("UTF-16LE", "UTF-8", s, strlen(s));
}

static BOOL fail(int error) {
    errno = error;
    return 0;
}

void *WinHttpOpen(const WCHAR *agent, int access_type, const WCHAR *proxy, const WCHAR *bypass, int flags) {
    SESSION *session = calloc(1, sizeof(SESSION));
    session->agent = to_utf8(agent);
    return session;
}

BOOL WinHttpCloseHandle(void *handle) {
    SESSION *session = handle;
    if (!session)
        return fail(ERROR_INVALID_PARAMETER);
    free(session->agent);
    free(session);
    return 1;
}

static size_t collect(char *data, size_t size, size_t count, void *user) {
    BUFFER *buffer = user;
    buffer->data = realloc(buffer->data, buffer->size + size * count + 1);
    memcpy(buffer->data + buffer->size, data, size * count);
    buffer->size += size * count;
    buffer->data[buffer->size] = 0;
    return size * count;
}

/* Downloads url directly, ignoring any proxy; an HTTP error status is a failure. */
static char *download(const char *url, const char *agent) {
    BUFFER buffer = { NULL, 0 };
    CURL *curl = curl_easy_init();
    curl_easy_setopt(curl, CURLOPT_URL, url);
    curl_easy_setopt(curl, CURLOPT_PROXY, "");
    curl_easy_setopt(curl, CURLOPT_USERAGENT, agent);
    curl_easy_setopt(curl, CURLOPT_FOLLOWLOCATION, 1L);
    curl_easy_setopt(curl, CURLOPT_FAILONERROR, 1L);
    curl_easy_setopt(curl, CURLOPT_WRITEFUNCTION, collect);
    curl_easy_setopt(curl, CURLOPT_WRITEDATA, &buffer);
    if (curl_easy_perform(curl) != CURLE_OK) {
        free(buffer.data);
        buffer.data = NULL;
    } else if (!buffer.data) {
        buffer.data = calloc(1, 1);
    }
    curl_easy_cleanup(curl);
    return buffer.data;
}

/* The host of url: what follows the scheme, without user info, port and path. */
static char *host_of(const char *url) {
    const char *start = strstr(url, "://");
    const char *end, *at;
    start = start ? start + 3 : url;
    end = start + strcspn(start, "/?#");
    while ((at = memchr(start, '@', end - start)))
        start = at + 1;
    if ((at = memchr(start, ':', end - start)))
        end = at;
    return strndup(start, end - start);
}

/* The PROXY entries of a FindProxyForURL answer, host:port joined by ';'; NULL if none. */
static char *proxies_of(const char *answer) {
    char *copy = strdup(answer), *rest = copy, *entry;
    char *out = calloc(1, strlen(answer) + 1);
    while ((entry = strsep(&rest, ";"))) {
        entry += strspn(entry, " \t");
        if (strncmp(entry, "PROXY ", 6) != 0)
            continue;
        entry += 6 + strspn(entry + 6, " \t");
        entry[strcspn(entry, " \t")] = 0;
        if (*out)
            strcat(out, ";");
        strcat(out, entry);
    }
    free(copy);
    if (!*out) {
        free(out);
        return NULL;
    }
    return out;
}

BOOL WinHttpGetProxyForUrl(void *handle, const WCHAR *url, WINHTTP_AUTOPROXY_OPTIONS *options, WINHTTP_PROXY_INFO *info) {
    SESSION *session = handle;
    char *pac_url, *script, *target, *host, *answer, *proxies = NULL;
    int error = 0;
    if (!session || !url || !(options->dwFlags & WINHTTP_AUTOPROXY_CONFIG_URL) || !options->lpszAutoConfigUrl)
        return fail(ERROR_INVALID_PARAMETER);

    pac_url = to_utf8(options->lpszAutoConfigUrl);
    script = download(pac_url, session->agent);
    free(pac_url);
    if (!script)
        return fail(ERROR_WINHTTP_UNABLE_TO_DOWNLOAD_SCRIPT);

    target = to_utf8(url);
    host = host_of(target);
    if (!pacparser_init() || !pacparser_parse_pac_string(script)
            || !(answer = pacparser_find_proxy(target, host))) {
        error = ERROR_WINHTTP_BAD_AUTO_PROXY_SCRIPT;
    } else {
        proxies = proxies_of(answer);
    }
    pacparser_cleanup();
    free(script);
    free(target);
    free(host);
    if (error)
        return fail(error);

    info->dwAccessType = proxies ? WINHTTP_ACCESS_TYPE_NAMED_PROXY : WINHTTP_ACCESS_TYPE_NO_PROXY;
    info->lpszProxy = proxies ? to_utf16(proxies) : NULL;
    info->lpszProxyBypass = NULL;
    free(proxies);
    return 1;
}

/* Option 252 as dhclient recorded it: the last "option wpad" line of the lease file. */
static char *detect_dhcp(void) {
    const char *path = getenv("DHCLIENT_LEASES");
    char line[4096], *found = NULL, *value, *end;
    FILE *leases = fopen(path ? path : "/var/lib/dhcp/dhclient.leases", "r");
    if (!leases)
        return NULL;
    while (fgets(line, sizeof line, leases)) {
        if (!(value = strstr(line, "option wpad \"")))
            continue;
        value += strlen("option wpad \"");
        if (!(end = strchr(value, '"')))
            continue;
        free(found);
        found = strndup(value, end - value);
    }
    fclose(leases);
    return found;
}

/*
 * wpad.<domain> for the machine's DNS domain and its parents down to two labels. LOCALDOMAIN
 * is read here, as the resolver does, since glibc keeps the domain it read at its first start.
 */
static char *detect_dns(void) {
    const char *domain = getenv("LOCALDOMAIN");
    char name[1100], first[256] = "";
    struct addrinfo *address;
    if (domain) {
        sscanf(domain, "%255s", first);
        domain = first;
    } else if (res_init() == 0) {
        domain = _res.dnsrch[0] ? _res.dnsrch[0] : _res.defdname;
    }
    for (; domain && strchr(domain, '.'); domain = strchr(domain, '.') + 1) {
        snprintf(name, sizeof name, "wpad.%s", domain);
        if (getaddrinfo(name, NULL, NULL, &address) == 0) {
            freeaddrinfo(address);
            snprintf(name, sizeof name, "http://wpad.%s/wpad.dat", domain);
            return strdup(name);
        }
    }
    return NULL;
}

BOOL WinHttpDetectAutoProxyConfigUrl(int flags, WCHAR **url) {
    char *found = NULL;
    if (flags & WINHTTP_AUTO_DETECT_TYPE_DHCP)
        found = detect_dhcp();
    if (!found && (flags & WINHTTP_AUTO_DETECT_TYPE_DNS_A))
        found = detect_dns();
    if (!found)
        return fail(ERROR_WINHTTP_AUTODETECTION_FAILED);
    *url = to_utf16(found);
    free(found);
    return 1;
}
