/* Stand-in for the native computation library: the input checks and counts the *File classes call
 * (CheckError{AOV,BIP,CSL,MET,NAM,SDL,MAP,CMP}, MAPFindNumMarkers, CMPFindNumMarkers). Each check
 * reads the input, follows its layout and writes <stem>.log beside it; a malformed file gets an
 * error code >= 100 and a log line naming the fault. Strings come as char* plus length. */
#include <stdlib.h>
#include <string.h>
#include <stdarg.h>
#include <math.h>
#include "kernel.h"

typedef struct { int n; int *ntok; char ***tok; char *buf; } Text;
typedef struct { char *name; int nval; char **val; } Rec;

static Text t;
static FILE *logFile;
static int *errp;

const char *cpath(int len, const char *s)
{
    static char buf[4096];
    if (len < 0 || len > 4095) len = 4095;
    memcpy(buf, s, len); buf[len] = 0;
    return buf;
}

/* <dir>/<stem><suffix> for the input path */
void file_name(const char *path, const char *suffix, char *out)
{
    strcpy(out, path);
    char *slash = strrchr(out, '/'), *dot = strrchr(out, '.');
    if (dot && (!slash || dot > slash)) *dot = 0;
    strcat(out, suffix);
}

static int is_num(const char *s) { char *e; strtod(s, &e); return *s && !*e; }
static int is_int(const char *s) { char *e; strtol(s, &e, 10); return *s && !*e; }
static int is_code(const char *s)
{
    if (!is_int(s)) return 0;
    int v = atoi(s);
    return v == -1 || v == 0 || v == 1 || v == 2 || v == 10 || v == 12;
}

static int fail(int code, const char *fmt, ...)
{
    va_list a; va_start(a, fmt);
    if (logFile) { fprintf(logFile, "Error %d: ", code); vfprintf(logFile, fmt, a); fputc('\n', logFile); }
    va_end(a);
    *errp = code;
    return 0;
}

/* Reads the file into trimmed, split lines, skipping empty ones and those starting with '!'; opens the log. */
static int open_input(int len, const char *s, int *err, const char *module)
{
    char path[4096], logName[4200];
    strcpy(path, cpath(len, s));
    errp = err; *err = 0;
    strcpy(logName, path); /* the log's stem ends at the first '.' of the file name, as FileBase.logName */
    char *base = strrchr(logName, '/'), *dot = strchr(base ? base : logName, '.');
    strcpy(dot ? dot : logName + strlen(logName), ".log");
    if (logFile) fclose(logFile);
    logFile = fopen(logName, "w");
    if (logFile) fprintf(logFile, "%s input check: %s\n", module, path);
    free(t.buf); free(t.ntok); free(t.tok);
    memset(&t, 0, sizeof t);
    FILE *f = fopen(path, "rb");
    if (!f) return fail(101, "the input file cannot be opened");
    fseek(f, 0, SEEK_END); long size = ftell(f); fseek(f, 0, SEEK_SET);
    t.buf = malloc(size + 1);
    size = fread(t.buf, 1, size, f); t.buf[size] = 0;
    fclose(f);
    int lines = 1;
    for (char *c = t.buf; *c; c++) if (*c == '\n') lines++;
    t.ntok = calloc(lines, sizeof(int)); t.tok = calloc(lines, sizeof(char **));
    /* text the program writes with Encoding.Default starts with a UTF-8 byte order mark under Mono */
    char *text = strncmp(t.buf, "\xEF\xBB\xBF", 3) == 0 ? t.buf + 3 : t.buf;
    char *save, *line = strtok_r(text, "\n", &save);
    for (; line; line = strtok_r(NULL, "\n", &save)) {
        int k = 0, cap = 8; char **tok = malloc(cap * sizeof(char *)), *s2;
        for (char *w = strtok_r(line, " \t\r", &s2); w; w = strtok_r(NULL, " \t\r", &s2)) {
            if (k == cap) tok = realloc(tok, (cap *= 2) * sizeof(char *));
            tok[k++] = w;
        }
        if (k == 0 || tok[0][0] == '!') { free(tok); continue; }
        t.tok[t.n] = tok; t.ntok[t.n++] = k;
    }
    return 1;
}

static int done(const char *fmt, ...)
{
    if (*errp == 0 && logFile) {
        va_list a; va_start(a, fmt); vfprintf(logFile, fmt, a); va_end(a);
        fputs("\nNo error found.\n", logFile);
    }
    if (logFile) { fclose(logFile); logFile = NULL; }
    return *errp == 0;
}

/* header: k integer lines starting at line 0 */
static int header(int k, int *v)
{
    for (int i = 0; i < k; i++) {
        if (i >= t.n) return fail(102, "the header has %d of its %d lines", i, k);
        if (!is_int(t.tok[i][0])) return fail(102, "header line %d '%s' is not an integer", i + 1, t.tok[i][0]);
        v[i] = atoi(t.tok[i][0]);
        if (v[i] < 0) return fail(102, "header line %d '%s' is negative", i + 1, t.tok[i][0]);
    }
    return 1;
}

/* `name count` lines; returns the sum of the counts in *sum */
static int count_lines(int *line, int k, const char *what, int *sum)
{
    *sum = 0;
    for (int i = 0; i < k; i++, (*line)++) {
        if (*line >= t.n) return fail(103, "%d %s lines expected, %d found", k, what, i);
        if (t.ntok[*line] < 2 || !is_int(t.tok[*line][1]) || atoi(t.tok[*line][1]) < 0)
            return fail(103, "%s line %d (%s) needs a name and a count", what, i + 1, t.tok[*line][0]);
        *sum += atoi(t.tok[*line][1]);
    }
    return 1;
}

/* `name chrID position` lines */
static int marker_lines(int *line, int m, int c, const char *what)
{
    for (int i = 0; i < m; i++, (*line)++) {
        if (*line >= t.n) return fail(103, "%d marker lines expected, %d found", m, i);
        char **w = t.tok[*line];
        if (t.ntok[*line] < 3 || !is_int(w[1]) || atoi(w[1]) < 1 || atoi(w[1]) > c || !is_num(w[2]))
            return fail(104, "marker line %d (%s) needs a name, a %s number from 1 to %d and a position", i + 1, w[0], what, c);
    }
    return 1;
}

/* Records from *line on: a line whose first token is not numeric starts a record, others continue it. */
static int records(int line, int end, Rec **out)
{
    int n = 0;
    Rec *r = calloc(end - line + 1, sizeof(Rec));
    for (int i = line; i < end; i++) {
        int start = !is_num(t.tok[i][0]);
        if (start) { r[n].name = t.tok[i][0]; r[n].val = NULL; n++; }
        else if (n == 0) { r[n].name = "?"; n++; }
        Rec *c = &r[n - 1];
        c->val = realloc(c->val, (c->nval + t.ntok[i]) * sizeof(char *));
        for (int k = start; k < t.ntok[i]; k++) c->val[c->nval++] = t.tok[i][k];
    }
    *out = r;
    return n;
}

static void free_records(Rec *r, int n) { for (int i = 0; i < n; i++) free(r[i].val); free(r); }

/* count records of nval values each: the first nGeno genotype codes, the rest numbers */
static int check_records(Rec *r, int from, int count, int nGeno, int nval, const char *geno, const char *rest)
{
    for (int i = from; i < from + count; i++) {
        int isGeno = i - from < nGeno;
        const char *what = isGeno ? geno : rest;
        if (r[i].nval != nval)
            return fail(105, "%s record %s has %d values, %d expected", what, r[i].name, r[i].nval, nval);
        for (int k = 0; k < nval; k++)
            if (isGeno ? !is_code(r[i].val[k]) : !is_num(r[i].val[k]))
                return fail(104, "%s record %s: value %d '%s' is not %s", what, r[i].name, k + 1, r[i].val[k],
                            isGeno ? "a genotype code (-1, 0, 1, 2, 10, 12)" : "a number");
    }
    return 1;
}

/* the M genotype and T numeric records that end the file */
static int data_records(int line, int m, int tr, int nval, const char *rest)
{
    Rec *r;
    int n = records(line, t.n, &r);
    int ok = n == m + tr ? check_records(r, 0, m + tr, m, nval, "genotype", rest)
                         : fail(106, "%d genotype and %d %s records expected, %d found", m, tr, rest, n);
    free_records(r, n);
    return ok;
}

void CheckErrorAOV(int len, const char *s, int *err)
{
    int h[2] = {0};
    if (!open_input(len, s, err, "AOV") || !header(2, h)) { done(""); return; }
    if (t.n - 2 < h[0]) fail(103, "%d observation lines expected, %d found", h[0], t.n - 2);
    for (int i = 0; *err == 0 && i < h[0]; i++)
        if (t.ntok[2 + i] != h[1]) fail(105, "observation line %d has %d columns, %d expected", i + 1, t.ntok[2 + i], h[1]);
    done("%d observations of %d columns.", h[0], h[1]);
}

/* chromosome lines and marker lines after a header of k lines; returns the marker count */
static int linkage_map(int *line, int c, int *m)
{
    return count_lines(line, c, "chromosome", m) && marker_lines(line, *m, c, "chromosome");
}

void CheckErrorBIP(int len, const char *s, int *err)
{
    int h[8] = {0}, line = 8, m = 0;
    if (!open_input(len, s, err, "BIP") || !header(8, h) || !linkage_map(&line, h[5], &m)) { done(""); return; }
    if (h[0] == 1) data_records(line, m, h[7], h[6], "trait");
    else for (int tr = 0; tr < h[7] && *err == 0; tr++) {
        int q = 0;
        for (int c = 0; c < h[5] && line < t.n; c++, line++) q += t.ntok[line] - 1;
        line += q + 3;
        if (line > t.n) fail(103, "the QTL information of trait %d is incomplete", tr + 1);
    }
    done("%d chromosomes, %d markers, %d individuals, %d traits.", h[5], m, h[6], h[7]);
}

void CheckErrorMET(int len, const char *s, int *err)
{
    int h[7] = {0}, line = 7, m = 0;
    if (open_input(len, s, err, "MET") && header(7, h) && linkage_map(&line, h[4], &m))
        data_records(line, m, h[6], h[5], "environment");
    done("%d chromosomes, %d markers, %d individuals, %d environments.", h[4], m, h[5], h[6]);
}

void CheckErrorNAM(int len, const char *s, int *err)
{
    int h[7] = {0}, line = 7, n = 0, m = 0;
    if (open_input(len, s, err, "NAM") && header(7, h) && count_lines(&line, h[5], "family", &n) && linkage_map(&line, h[4], &m))
        data_records(line, m, h[6], n, "trait");
    done("%d families, %d individuals, %d chromosomes, %d markers, %d traits.", h[5], n, h[4], m, h[6]);
}

void CheckErrorSDL(int len, const char *s, int *err)
{
    int h[6] = {0}, line = 6, m = 0;
    if (open_input(len, s, err, "SDL") && header(6, h) && linkage_map(&line, h[4], &m))
        data_records(line, m, 0, h[5], "");
    done("%d chromosomes, %d markers, %d individuals.", h[4], m, h[5]);
}

void CheckErrorCSL(int len, const char *s, int *err)
{
    int h[6] = {0};
    if (!open_input(len, s, err, "CSL") || !header(1, h)) { done(""); return; }
    if (h[0] == 1) {
        if (header(6, h)) data_records(6, h[1], h[3] * h[4] * h[5], h[2], "phenotype");
    } else if (h[0] == 2) {
        if (header(3, h)) {
            Rec *r;
            int n = t.n - 3 >= 3 ? records(3, t.n - 3, &r) : 0;
            if (n != h[1]) fail(106, "%d segment records and 3 QTL lines expected, %d records found", h[1], n);
            else check_records(r, 0, n, n, h[2], "segment", "");
            if (n) free_records(r, n);
        }
    } else fail(102, "the purpose on header line 1 is %d, not 1 (mapping) or 2 (simulation)", h[0]);
    done("%d segments, %d lines.", h[1], h[2]);
}

/* ---- MAP ---- */

void MAPFindNumMarkers(int len, const char *s, int *n, int *err)
{
    int h[5] = {0};
    if (open_input(len, s, err, "MAP") && header(5, h)) *n = h[3];
    done("%d markers, %d individuals.", h[3], h[4]);
}

/* upper tail of chi-square with df 1 or 2 */
static double chi_p(double x, int df) { return df <= 0 ? 1 : df == 1 ? erfc(sqrt(x / 2)) : exp(-x / 2) * (df == 2 ? 1 : 1 + x / 2); }

/* expected genotype ratio (2, 1, 0) of a codominant marker for the population type */
static void ratio(int pop, double e[3])
{
    static const double tab[11][3] = { {1,1,1}, {1,1,0}, {0,1,1}, {1,0,1}, {1,0,1}, {1,0,1}, {1,0,1},
                                       {1,2,1}, {3,2,3}, {3,1,0}, {0,1,3} };
    const double *r = pop >= 1 && pop <= 10 ? tab[pop] : tab[7];
    memcpy(e, r, sizeof tab[0]);
}

static void put_name(int *out, int stride, int n, const char *name)
{
    size_t l = strlen(name);
    for (int a = 0; a < NAME_LEN; a++) out[a * stride + n] = a < (int)l ? (unsigned char)name[a] : ' ';
}

void CheckErrorMAP(int len, const char *s, int nIn, int *names, int *anchor, int *in1, int *in2, int *in3, int *in4,
                   int *codom, float *chi, float *pv, int *err)
{
    int h[5] = {0};
    if (!open_input(len, s, err, "MAP") || !header(5, h)) { done(""); return; }
    int m = h[3], n = h[4];
    Rec *r;
    int nr = records(5, t.n, &r);
    if (m != nIn) fail(103, "the file now has %d markers, %d expected", m, nIn);
    else if (nr != 2 * m) fail(106, "%d genotype and %d anchor records expected, %d records found", m, m, nr);
    else if (check_records(r, 0, m, m, n, "genotype", ""))
        for (int i = m; i < 2 * m && *err == 0; i++)
            if (r[i].nval < 1 || !is_int(r[i].val[0]))
                fail(104, "anchor record %s needs an anchor group number", r[i].name);
    if (*err) { free_records(r, nr); done(""); return; }
    Data *d = data_new(104, len, s, m);
    d->popType = h[0]; d->mapFunc = h[1]; d->spaceType = h[2]; d->nInd = n;
    d->geno = malloc(sizeof(int) * m * (n ? n : 1));
    double e[3];
    ratio(h[0], e);
    for (int i = 0; i < m; i++) {
        int c[5] = {0}; /* 2 or 12, 1, 0 or 10, -1; and whether 12 / 10 occur */
        int has12 = 0, has10 = 0;
        snprintf(d->names[i], 64, "%s", r[i].name);
        put_name(names, m, i, r[i].name);
        for (int k = 0; k < n; k++) {
            int g = d->geno[i * n + k] = atoi(r[i].val[k]);
            c[g == 2 || g == 12 ? 0 : g == 1 ? 1 : g == 0 || g == 10 ? 2 : 3]++;
            has12 |= g == 12; has10 |= g == 10;
        }
        for (int a = m; a < 2 * m; a++) /* anchor record of this marker; by position when names differ */
            if (!strcmp(r[a].name, r[i].name)) { anchor[i] = atoi(r[a].val[0]); break; }
            else if (a == 2 * m - 1) anchor[i] = atoi(r[m + i].val[0]);
        in1[i] = c[0]; in2[i] = c[1]; in3[i] = c[2]; in4[i] = c[3];
        codom[i] = has12 ? 12 : has10 ? 10 : 1;
        /* expected classes: dominant joins 2 and 1, recessive joins 1 and 0 */
        double ex[3] = { e[0], e[1], e[2] };
        if (codom[i] == 12) { ex[0] += ex[1]; ex[1] = 0; c[0] += c[1]; c[1] = 0; }
        if (codom[i] == 10) { ex[2] += ex[1]; ex[1] = 0; c[2] += c[1]; c[1] = 0; }
        double tot = ex[0] + ex[1] + ex[2], nObs = c[0] + c[1] + c[2], x = 0;
        int df = -1;
        for (int k = 0; k < 3; k++) if (ex[k] > 0) {
            double expect = nObs * ex[k] / tot;
            if (expect > 0) x += (c[k] - expect) * (c[k] - expect) / expect;
            df++;
        }
        chi[i] = d->chi[i] = (float)x; pv[i] = d->p[i] = (float)chi_p(x, df);
    }
    for (int i = 0; i < m; i++) d->anchor[i] = anchor[i];
    free_records(r, nr);
    done("%d markers, %d individuals, population type %d.", m, n, h[0]);
}

/* ---- CMP ---- */

/* reads the header, map lines and marker lines; distinct names go to d when given */
static int cmp_read(int *h, int *nDistinct, Data *d)
{
    int line = 3, sum;
    if (!header(3, h) || !count_lines(&line, h[2], "map", &sum) || !marker_lines(&line, sum, h[2], "map")) return 0;
    char **seen = malloc(sizeof(char *) * (sum + 1));
    int n = 0;
    double *acc = calloc(h[2] + 1, sizeof(double));
    for (int i = line - sum; i < line; i++) {
        char **w = t.tok[i];
        int k = 0, map = atoi(w[1]) - 1;
        while (k < n && strcmp(seen[k], w[0])) k++;
        int added = k == n;
        if (added) seen[n++] = w[0];
        if (d) {
            double pos = atof(w[2]);
            if (h[0] == 1) pos = acc[map] += pos; /* intervals: positions along the map */
            if (added) { snprintf(d->names[k], 64, "%s", w[0]); for (int j = 0; j < h[2]; j++) d->mapPos[k * h[2] + j] = NAN; }
            d->mapPos[k * h[2] + map] = pos;
        }
    }
    *nDistinct = n;
    free(seen); free(acc);
    return 1;
}

void CMPFindNumMarkers(int len, const char *s, int *spaceType, int *unit, int *nMaps, int *n, int *err)
{
    int h[3] = {0};
    if (open_input(len, s, err, "CMP") && cmp_read(h, n, NULL)) { *spaceType = h[0]; *unit = h[1]; *nMaps = h[2]; }
    done("%d maps, %d distinct markers.", h[2], *n);
}

void CheckErrorCMP(int len, const char *s, int nMaps, int nIn, int *names, int *anchor, int *order, int *err)
{
    int h[3] = {0}, n = 0;
    if (!open_input(len, s, err, "CMP") || !cmp_read(h, &n, NULL)) { done(""); return; }
    if (n != nIn || h[2] != nMaps) { fail(103, "the file now has %d maps and %d markers, %d and %d expected", h[2], n, nMaps, nIn); done(""); return; }
    Data *d = data_new(105, len, s, n);
    d->spaceType = h[0]; d->unit = h[1]; d->nMaps = nMaps;
    d->mapPos = malloc(sizeof(double) * n * nMaps);
    cmp_read(h, &n, d);
    for (int i = 0; i < n; i++) {
        put_name(names, n, i, d->names[i]);
        anchor[i] = 0;
        for (int k = 0; k < nMaps; k++) {
            double p = d->mapPos[i * nMaps + k];
            int rank = 0;
            if (!isnan(p)) {
                anchor[i]++;
                rank = 1;
                for (int j = 0; j < n; j++) if (d->mapPos[j * nMaps + k] < p) rank++;
            }
            order[i + k * n] = rank; /* column-major, as the caller's ReverseData expects */
        }
    }
    done("%d maps, %d distinct markers.", nMaps, n);
}
