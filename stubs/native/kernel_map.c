/* Stand-in for the native computation library: linkage-map construction on the data that the last
 * CheckErrorMAP / CheckErrorCMP call read (MAPGrouping, MAPOrdering*, MAPRippling*, the group edits,
 * MAPOutput, CMPOutput), the two-point tool, and plain bodies for the exports nothing calls.
 * MAP: recombination fractions are maximum-likelihood estimates from each pair's genotype counts
 * (backcross, doubled-haploid, RIL and F2 models; other population types use the F2 model);
 * distances follow the file's mapping function (1 Kosambi, 2 Haldane, 3 Morgan).
 * CMP: the distance of two markers is their mean distance over the maps holding both, or the
 * shortest chain of such distances. Arrays are written in place; marker IDs are 1-based. */
#include <stdlib.h>
#include <string.h>
#include <math.h>
#include "kernel.h"

#define MAXDATA 16
static Data *loaded[MAXDATA];
static int nLoaded;
static Data *current[2], *last; /* per kind (MAP, CMP) and of any kind, the data last loaded or named by a marker count */

static Data *touch(Data *d) { return last = current[d->software == 105] = d; }

Data *data_new(int software, int len, const char *path, int n)
{
    if (nLoaded == MAXDATA) { /* drop the oldest */
        Data *o = loaded[0];
        if (current[o->software == 105] == o) current[o->software == 105] = NULL;
        if (last == o) last = NULL;
        free(o->names); free(o->geno); free(o->anchor); free(o->chi); free(o->p); free(o->mapPos);
        free(o->rec); free(o->lod); free(o->dis); free(o);
        memmove(loaded, loaded + 1, sizeof(Data *) * --nLoaded);
    }
    Data *d = calloc(1, sizeof(Data));
    d->software = software; d->n = n;
    strcpy(d->path, cpath(len, path));
    d->names = calloc(n + 1, 64); d->anchor = calloc(n + 1, sizeof(int));
    d->chi = calloc(n + 1, sizeof(float)); d->p = calloc(n + 1, sizeof(float));
    return touch(loaded[nLoaded++] = d);
}

/* the latest data of that kind (software 0: any) with n markers */
static Data *data_find(int software, int n)
{
    for (int i = nLoaded - 1; i >= 0; i--)
        if ((!software || loaded[i]->software == software) && loaded[i]->n == n)
            return touch(loaded[i]);
    return NULL;
}

static double map_distance(int mapFunc, double r)
{
    if (r > 0.499) r = 0.499;
    if (mapFunc == 2) return -50 * log(1 - 2 * r);
    if (mapFunc == 3) return 100 * r;
    return 25 * log((1 + 2 * r) / (1 - 2 * r));
}

/* P(genotypes a, b) of two loci (2, 1, 0 = copies of the first parent's allele) at fraction r */
static void joint(int pop, double r, double P[3][3])
{
    memset(P, 0, sizeof(double) * 9);
    if (pop >= 4 && pop <= 6) r = 2 * r / (1 + 2 * r); /* RIL by selfing */
    double g[2][2] = { { (1 - r) / 2, r / 2 }, { r / 2, (1 - r) / 2 } }; /* gametes: [A?][B?], index 0 = parent 1 allele */
    for (int x = 0; x < 2; x++) for (int y = 0; y < 2; y++) {
        int a = 1 - x, b = 1 - y; /* copies of parent 1 allele in this gamete */
        if (pop == 1 || pop == 9) P[a + 1][b + 1] += g[x][y];
        else if (pop == 2 || pop == 10) P[a][b] += g[x][y];
        else if (pop >= 3 && pop <= 6) P[2 * a][2 * b] += g[x][y];
        else for (int x2 = 0; x2 < 2; x2++) for (int y2 = 0; y2 < 2; y2++)
            P[a + 1 - x2][b + 1 - y2] += g[x][y] * g[x2][y2];
    }
}

/* code classes 2, 1, 0, 12, 10, -1 and the genotypes (by copies of the first parent's allele) each allows */
static const int allows[6][3] = { {0,0,1}, {0,1,0}, {1,0,0}, {0,1,1}, {1,1,0}, {1,1,1} };
static int code_class(int g) { return g == 2 ? 0 : g == 1 ? 1 : g == 0 ? 2 : g == 12 ? 3 : g == 10 ? 4 : 5; }

static double loglik(int pop, const double cnt[6][6], double r)
{
    double P[3][3], l = 0;
    joint(pop, r, P);
    for (int i = 0; i < 5; i++) for (int j = 0; j < 5; j++) if (cnt[i][j] > 0) {
        double p = 0;
        for (int a = 0; a < 3; a++) for (int b = 0; b < 3; b++) if (allows[i][a] && allows[j][b]) p += P[a][b];
        l += cnt[i][j] * log(p > 1e-300 ? p : 1e-300);
    }
    return l;
}

static void two_point(int pop, const double cnt[6][6], double *r, double *std, double *lod)
{
    double lo = 0, hi = 0.5, k = (sqrt(5) - 1) / 2;
    while (hi - lo > 1e-7) { /* golden section for the maximum over [0, 0.5] */
        double a = hi - k * (hi - lo), b = lo + k * (hi - lo);
        if (loglik(pop, cnt, a) >= loglik(pop, cnt, b)) hi = b; else lo = a;
    }
    *r = (lo + hi) / 2;
    *lod = (loglik(pop, cnt, *r) - loglik(pop, cnt, 0.5)) / log(10);
    double x = *r < 1e-4 ? 1e-4 : *r > 0.5 - 1e-4 ? 0.5 - 1e-4 : *r, h = 1e-5;
    double d2 = (loglik(pop, cnt, x + h) - 2 * loglik(pop, cnt, x) + loglik(pop, cnt, x - h)) / (h * h);
    *std = d2 < 0 ? sqrt(-1 / d2) : 0;
}

static double cmp_direct(Data *d, int i, int j)
{
    double s = 0; int k = 0;
    for (int m = 0; m < d->nMaps; m++) {
        double a = d->mapPos[i * d->nMaps + m], b = d->mapPos[j * d->nMaps + m];
        if (!isnan(a) && !isnan(b)) { s += fabs(a - b); k++; }
    }
    return k ? s / k : INFINITY;
}

static void pairs_fill(Data *d)
{
    if (d->dis) return;
    int n = d->n;
    d->rec = calloc((size_t)n * n, sizeof(double)); d->lod = calloc((size_t)n * n, sizeof(double));
    d->dis = calloc((size_t)n * n, sizeof(double));
    for (int i = 0; i < n; i++) for (int j = i + 1; j < n; j++) {
        double r = 0.5, std, lod = 0, dis;
        if (d->software == 104) {
            double cnt[6][6] = { {0} };
            for (int k = 0; k < d->nInd; k++)
                cnt[code_class(d->geno[i * d->nInd + k])][code_class(d->geno[j * d->nInd + k])]++;
            two_point(d->popType, cnt, &r, &std, &lod);
            dis = map_distance(d->mapFunc, r);
        } else dis = cmp_direct(d, i, j);
        d->rec[i * n + j] = d->rec[j * n + i] = r;
        d->lod[i * n + j] = d->lod[j * n + i] = lod;
        d->dis[i * n + j] = d->dis[j * n + i] = dis;
    }
    if (d->software == 105) /* shortest chains between markers that share no map */
        for (int k = 0; k < n; k++) for (int i = 0; i < n; i++) for (int j = 0; j < n; j++)
            if (d->dis[i * n + k] + d->dis[k * n + j] < d->dis[i * n + j]) d->dis[i * n + j] = d->dis[i * n + k] + d->dis[k * n + j];
}

/* ---- grouping ---- */

static int find(int *p, int i) { while (p[i] != i) i = p[i] = p[p[i]]; return i; }

/* how close markers i and j are by the criterion (larger = closer) */
static double closeness(Data *d, int by, int i, int j)
{
    int k = i * d->n + j;
    return d->software == 105 || by == 3 ? -d->dis[k] : by == 2 ? -d->rec[k] : d->lod[k];
}

/* Numbers the sets of p 1, 2, ... in the order of their first marker; a set of one marker is unlinked (0) unless keepSingle. */
static void number_sets(int n, int *p, int keepSingle, int *group)
{
    int *size = calloc(n, sizeof(int)), *num = calloc(n, sizeof(int)), g = 0;
    for (int i = 0; i < n; i++) size[find(p, i)]++;
    for (int i = 0; i < n; i++) {
        int r = find(p, i);
        if (size[r] < 2 && !keepSingle) { group[i] = 0; continue; }
        if (!num[r]) num[r] = ++g;
        group[i] = num[r];
    }
    free(size); free(num);
}

/* Method 1 (threshold): markers closer than ValueTH by LOD, REC or DIS join; 2 (group number): the closest pairs
 * join until ValueTH groups are left; 3 (anchors): the anchor number is the group. CMP: 1 one group, 2 by distance. */
void MAPGrouping(int software, int method, int by, float th, int n, int *anchor, int *group, int *err)
{
    Data *d = data_find(software, n);
    *err = 0;
    if (!d) { *err = 100; return; }
    int *p = malloc(sizeof(int) * n);
    for (int i = 0; i < n; i++) p[i] = i;
    if (software == 105 && method == 1) {
        for (int i = 0; i < n; i++) group[i] = 1;
    } else if (method == 3) {
        for (int i = 0; i < n; i++) group[i] = anchor[i] > 0 ? anchor[i] : 0;
    } else if (method == 2 && software == 104) {
        pairs_fill(d);
        int sets = n, want = (int)(th + 0.5);
        if (want < 1) want = 1;
        while (sets > want) { /* join the closest pair of sets */
            int bi = -1, bj = -1; double best = -INFINITY;
            for (int i = 0; i < n; i++) for (int j = i + 1; j < n; j++)
                if (find(p, i) != find(p, j) && closeness(d, by, i, j) > best) { best = closeness(d, by, i, j); bi = i; bj = j; }
            p[find(p, bi)] = find(p, bj); sets--;
        }
        number_sets(n, p, 1, group);
    } else {
        pairs_fill(d);
        double lim = software == 105 || by != 1 ? -th : th;
        for (int i = 0; i < n; i++) for (int j = i + 1; j < n; j++)
            if (closeness(d, by, i, j) >= lim) p[find(p, i)] = find(p, j);
        number_sets(n, p, 0, group);
    }
    free(p);
}

/* ---- ordering ---- */

static Data *cur;
static int curBy;

static double cost(int a, int b) /* a, b: marker IDs */
{
    int k = (a - 1) * cur->n + (b - 1);
    if (cur->software == 104 && curBy == 1) return 100 - cur->lod[k];
    if (cur->software == 104 && curBy == 2) return cur->rec[k];
    return cur->dis[k] < 1e9 ? cur->dis[k] : 1e9;
}

static double path_cost(int n, const int *o) { double c = 0; for (int i = 1; i < n; i++) c += cost(o[i - 1], o[i]); return c; }

/* positions from 0 along the order (intervals when the file gives intervals) */
static void positions(int n, const int *o, float *pos)
{
    double at = 0;
    for (int i = 0; i < n; i++) {
        double step = i ? cur->dis[(o[i - 1] - 1) * cur->n + o[i] - 1] : 0;
        if (step > 1e9) step = 0;
        at += step;
        pos[i] = (float)(cur->spaceType == 1 ? step : at);
    }
}

static void two_opt(int n, int *o)
{
    for (int better = 1; better;) {
        better = 0;
        for (int i = 0; i < n - 1; i++) for (int j = i + 1; j < n; j++) {
            double before = (i ? cost(o[i - 1], o[i]) : 0) + (j < n - 1 ? cost(o[j], o[j + 1]) : 0);
            double after = (i ? cost(o[i - 1], o[j]) : 0) + (j < n - 1 ? cost(o[i], o[j + 1]) : 0);
            if (after < before - 1e-9) {
                for (int a = i, b = j; a < b; a++, b--) { int x = o[a]; o[a] = o[b]; o[b] = x; }
                better = 1;
            }
        }
    }
}

static int by_id(const void *a, const void *b) { return *(const int *)a - *(const int *)b; }
static const int *sortKey;
static int by_key(const void *a, const void *b)
{
    int ka = sortKey[*(const int *)a - 1], kb = sortKey[*(const int *)b - 1];
    ka = ka > 0 ? ka : 1 << 30; kb = kb > 0 ? kb : 1 << 30;
    return ka != kb ? ka - kb : *(const int *)a - *(const int *)b;
}

/* Orders one group: 1/2 nearest-neighbour paths from several starts (or the previous order, InitialOption 2)
 * improved by 2-opt; 3 by anchor number (CMP 2: by the mean position over the maps); 4 input order. */
static void order_group(int method, int initial, int numInitials, int n, int *o, const int *anchorById, float *pos)
{
    if (n <= 0) return;
    if (method == 4) qsort(o, n, sizeof(int), by_id);
    else if (method == 3 && cur->software == 104) { sortKey = anchorById; qsort(o, n, sizeof(int), by_key); }
    else if (cur->software == 105 && (method == 2 || method == 3)) {
        int *mean = malloc(sizeof(int) * cur->n); /* CMP: by the mean position over the maps */
        for (int i = 0; i < n; i++) {
            double s = 0; int k = 0;
            for (int m = 0; m < cur->nMaps; m++) { double v = cur->mapPos[(o[i] - 1) * cur->nMaps + m]; if (!isnan(v)) { s += v; k++; } }
            mean[o[i] - 1] = k ? (int)(s / k * 1000) + 1 : 0;
        }
        sortKey = mean; qsort(o, n, sizeof(int), by_key); free(mean);
    } else {
        int *best = malloc(sizeof(int) * n), *t = malloc(sizeof(int) * n), *used = calloc(cur->n, sizeof(int));
        double bestCost = INFINITY;
        int starts = initial == 2 ? 1 : numInitials > 0 && numInitials < n ? numInitials : n;
        for (int s = 0; s < starts; s++) {
            memcpy(t, o, sizeof(int) * n);
            if (initial != 2) {
                for (int i = 0; i < n; i++) used[o[i] - 1] = 0;
                t[0] = o[s * n / starts]; used[t[0] - 1] = 1;
                for (int i = 1; i < n; i++) {
                    int bj = -1;
                    for (int j = 0; j < n; j++) if (!used[o[j] - 1] && (bj < 0 || cost(t[i - 1], o[j]) < cost(t[i - 1], o[bj]))) bj = j;
                    t[i] = o[bj]; used[o[bj] - 1] = 1;
                }
            }
            two_opt(n, t);
            if (path_cost(n, t) < bestCost) { bestCost = path_cost(n, t); memcpy(best, t, sizeof(int) * n); }
        }
        memcpy(o, best, sizeof(int) * n);
        free(best); free(t); free(used);
    }
    positions(n, o, pos);
}

/* Tries every order of each window of w markers and keeps the shortest, until no window improves. */
static void ripple_group(int w, int n, int *o, float *pos)
{
    if (w > n) w = n;
    if (w > 8) w = 8;
    for (int pass = 0, better = 1; better && pass < 20; pass++) {
        better = 0;
        for (int s = 0; s + w <= n && w >= 2; s++) {
            int perm[8], win[8], bestWin[8];
            for (int i = 0; i < w; i++) { perm[i] = i; win[i] = o[s + i]; }
            double base = path_cost(w, win) + (s ? cost(o[s - 1], win[0]) : 0) + (s + w < n ? cost(win[w - 1], o[s + w]) : 0);
            double best = base;
            memcpy(bestWin, win, sizeof win);
            for (;;) { /* next permutation */
                int i = w - 2;
                while (i >= 0 && perm[i] > perm[i + 1]) i--;
                if (i < 0) break;
                int j = w - 1;
                while (perm[j] < perm[i]) j--;
                int x = perm[i]; perm[i] = perm[j]; perm[j] = x;
                for (int a = i + 1, b = w - 1; a < b; a++, b--) { x = perm[a]; perm[a] = perm[b]; perm[b] = x; }
                int cand[8];
                for (int k = 0; k < w; k++) cand[k] = win[perm[k]];
                double c = path_cost(w, cand) + (s ? cost(o[s - 1], cand[0]) : 0) + (s + w < n ? cost(cand[w - 1], o[s + w]) : 0);
                if (c < best - 1e-9) { best = c; memcpy(bestWin, cand, sizeof cand); }
            }
            if (best < base - 1e-9) { memcpy(o + s, bestWin, sizeof(int) * w); better = 1; }
        }
    }
    positions(n, o, pos);
}

static int use(int software, int n, int by)
{
    cur = data_find(software, n);
    curBy = by;
    if (cur) pairs_fill(cur);
    return cur != NULL;
}

void MAPOrderingAll(int software, int method, int by, int initial, int numInitials, int optMethod, int n, int ng,
                    int *gn, int *gs, int *genome, int *anchor, int *group, int *order, float *pos, int *err)
{
    *err = 0;
    if (!use(software, n, by)) { *err = 100; return; }
    for (int g = 0, at = 0; g < ng; at += gn[g++]) {
        order_group(method, initial, numInitials, gn[g], order + at, anchor, pos + at);
        gs[g] = 2;
    }
    *genome = 2;
}

/* the calls on one group carry no marker count: the data of that kind last loaded or named by a count */
static int use_latest(int software, int by)
{
    cur = current[software == 105]; curBy = by;
    if (cur) pairs_fill(cur);
    return cur != NULL;
}

void MAPOrdering(int software, int method, int by, int initial, int numInitials, int optMethod, int n,
                 int *anchor, int *order, float *pos, int *err)
{
    *err = 0;
    if (!use_latest(software, by)) { *err = 100; return; }
    int *byId = calloc(cur->n, sizeof(int)); /* AnchorPerGroup follows the group's order */
    for (int i = 0; i < n; i++) byId[order[i] - 1] = anchor[i];
    order_group(method, initial, numInitials, n, order, byId, pos);
    free(byId);
}

void MAPRipplingAll(int software, int by, int w, int n, int ng, int *gn, int *gs, int *genome, int *group,
                    int *order, float *pos, int *err)
{
    *err = 0;
    if (!use(software, n, by)) { *err = 100; return; }
    for (int g = 0, at = 0; g < ng; at += gn[g++]) {
        ripple_group(w, gn[g], order + at, pos + at);
        gs[g] = 3;
    }
    *genome = 3;
}

void MAPRippling(int software, int by, int w, int n, int *order, float *pos, int *err)
{
    *err = 0;
    if (!use_latest(software, by)) { *err = 100; return; }
    ripple_group(w, n, order, pos);
}

/* ---- group edits ---- */

typedef struct { int list; double rank; int id; float pos; } Slot;
static int by_slot(const void *a, const void *b)
{
    const Slot *x = a, *y = b;
    return x->list != y->list ? x->list - y->list : x->rank < y->rank ? -1 : x->rank > y->rank;
}

/* packed arrays -> slots: lists 0..ng-1 are the groups, ng unlinked, ng+1 deleted */
static Slot *unpack(int n, int ng, const int *gn, const int *gp, const int *mp, const float *mi)
{
    Slot *s = malloc(sizeof(Slot) * n);
    int mapped = 0;
    for (int g = 0; g < ng; g++) mapped += gn[g];
    for (int i = 0, g = 0, left = ng ? gn[0] : 0; i < n; i++) {
        while (i < mapped && left == 0 && g < ng - 1) left = gn[++g];
        s[i].list = i < mapped ? g : gp[mp[i] - 1] == 0 ? ng : ng + 1;
        if (i < mapped) left--;
        s[i].rank = i; s[i].id = mp[i]; s[i].pos = mi[i];
    }
    return s;
}

/* slots -> packed arrays in list order; positions of ordered groups follow the new order */
static void repack(int n, int ng, Slot *s, int *gn, const int *gs, int *gp, int *mp, float *mi)
{
    qsort(s, n, sizeof(Slot), by_slot);
    cur = data_find(0, n); curBy = 3;
    if (cur) pairs_fill(cur);
    for (int g = 0; g < ng; g++) gn[g] = 0;
    for (int i = 0; i < n; i++) {
        mp[i] = s[i].id;
        mi[i] = s[i].list < ng && gs[s[i].list] > 1 ? s[i].pos : 0;
        gp[s[i].id - 1] = s[i].list < ng ? s[i].list + 1 : s[i].list == ng ? 0 : -1;
        if (s[i].list < ng) gn[s[i].list]++;
    }
    for (int g = 0, at = 0; g < ng; at += gn[g++])
        if (cur && gs[g] > 1) positions(gn[g], mp + at, mi + at);
    free(s);
}

/* MarkerID: 1-based place in the packed arrays. TargetGroup: 1..NumGroups, +1 unlinked, +2 deleted.
 * MoveOption: 1 one place up, 2 one place down, 3 to the end of the target, 4 to the best place in the target. */
void MAPGroupMarkerMove(int idx, int target, int option, int ng, int n, int *mapped, int *unlinked, int *deleted,
                        int *gn, int *gs, int *gp, int *mp, float *mi)
{
    if (idx < 1 || idx > n) return;
    Slot *s = unpack(n, ng, gn, gp, mp, mi), *m = &s[idx - 1];
    if (option == 1 && idx > 1 && s[idx - 2].list == m->list) m->rank -= 1.5;
    else if (option == 2 && idx < n && s[idx].list == m->list) m->rank += 1.5;
    else if (option == 3 || option == 4) {
        m->list = target - 1;
        m->rank = 1e9;
        Data *d = data_find(0, n);
        if (option == 4 && d && target <= ng && gs[target - 1] > 1) { /* the place that adds the least distance */
            int prev = 0; double best = INFINITY;
            cur = d; curBy = 3; pairs_fill(d);
            for (int i = 0; i <= n; i++) {
                int in = i < n && i != idx - 1 && s[i].list == target - 1;
                if (!in && i < n) continue;
                double add = (prev ? cost(prev, m->id) : 0) + (in ? cost(m->id, s[i].id) : 0) - (prev && in ? cost(prev, s[i].id) : 0);
                if (add < best) { best = add; m->rank = in ? s[i].rank - 0.5 : 1e9; }
                if (in) prev = s[i].id;
            }
        }
    }
    repack(n, ng, s, gn, gs, gp, mp, mi);
    *mapped = *unlinked = *deleted = 0;
    for (int i = 0; i < n; i++) (gp[i] > 0 ? (*mapped)++ : gp[i] == 0 ? (*unlinked)++ : (*deleted)++);
}

/* MoveOption 1: the group changes places with the one before it, 2: with the one after it. */
void MAPGroupMove(int groupID, int option, int ng, int n, int *gn, int *gs, int *gp, int *mp, float *mi)
{
    int a = groupID - 1, b = option == 1 ? a - 1 : a + 1;
    if (a < 0 || a >= ng || b < 0 || b >= ng) return;
    Slot *s = unpack(n, ng, gn, gp, mp, mi);
    for (int i = 0; i < n; i++) s[i].list = s[i].list == a ? b : s[i].list == b ? a : s[i].list;
    int x = gs[a]; gs[a] = gs[b]; gs[b] = x;
    repack(n, ng, s, gn, gs, gp, mp, mi);
}

void MAPGroupReverse(int n, int *order, float *pos)
{
    int intervals = last && last->spaceType == 1;
    float *p = malloc(sizeof(float) * (n + 1));
    for (int i = 0; i < n; i++) p[i] = intervals ? (i ? pos[n - i] : 0) : pos[n - 1] - pos[n - 1 - i];
    for (int i = 0; i < n / 2; i++) { int x = order[i]; order[i] = order[n - 1 - i]; order[n - 1 - i] = x; }
    memcpy(pos, p, sizeof(float) * n);
    free(p);
}

/* ---- output ---- */

static FILE *out_file(Data *d, const char *suffix)
{
    char name[4200];
    file_name(d->path, suffix, name);
    return fopen(name, "w");
}

static void group_name(const int *chars, int g, char *name)
{
    int k = 0;
    for (int a = 0; a < NAME_LEN; a++) if (chars[g * NAME_LEN + a] > ' ') name[k++] = (char)chars[g * NAME_LEN + a];
    name[k] = 0;
    if (!k) sprintf(name, "Group%d", g + 1);
}

/* <stem>.sum: "Group <name> <markers>" then "<markerID> <markerName> <position>" lines; '!' lines are notes */
static void write_sum(Data *d, int n, const int *group, int mapped, int unlinked, int deleted, int ng,
                      const int *chars, const int *gn, const int *order, const float *pos)
{
    FILE *f = out_file(d, ".sum");
    if (!f) return;
    fprintf(f, "! Linkage map of %s\n! %d markers: %d mapped in %d groups, %d unlinked, %d deleted\n",
            d->path, n, mapped, ng, unlinked, deleted);
    char name[NAME_LEN + 1];
    for (int g = 0, at = 0; g < ng; at += gn[g++]) {
        group_name(chars, g, name);
        fprintf(f, "Group %s %d\n", name, gn[g]);
        for (int i = at; i < at + gn[g]; i++) fprintf(f, "%d %s %.3f\n", order[i], d->names[order[i] - 1], pos[i]);
    }
    for (int i = 0; i < n; i++) if (group[i] <= 0)
        fprintf(f, "! %s %d %s\n", group[i] == 0 ? "Unlinked" : "Deleted", i + 1, d->names[i]);
    fclose(f);
}

/* one matrix per group in map order */
static void write_matrix(Data *d, const char *suffix, const double *v, int ng, const int *chars, const int *gn, const int *order)
{
    FILE *f = out_file(d, suffix);
    if (!f) return;
    char name[NAME_LEN + 1];
    for (int g = 0, at = 0; g < ng; at += gn[g++]) {
        group_name(chars, g, name);
        fprintf(f, "Group %s %d\n", name, gn[g]);
        for (int i = at; i < at + gn[g]; i++) {
            fprintf(f, "%-20s", d->names[order[i] - 1]);
            for (int j = at; j < at + gn[g]; j++) fprintf(f, " %10.4f", i == j ? 0 : v[(order[i] - 1) * d->n + order[j] - 1]);
            fputc('\n', f);
        }
    }
    fclose(f);
}

void CMPOutput(int len, const char *s, int n, int *group, int mapped, int unlinked, int deleted, int ng, int *chars,
               int *gn, int *order, float *pos, int outDis)
{
    Data *d = data_find(105, n);
    if (!d) return;
    pairs_fill(d);
    write_sum(d, n, group, mapped, unlinked, deleted, ng, chars, gn, order, pos);
    if (outDis) write_matrix(d, ".dis", d->dis, ng, chars, gn, order);
}

/* genotype records of the mapped markers in map order */
static void write_genotypes(FILE *f, Data *d, int mapped, const int *order)
{
    for (int i = 0; i < mapped; i++) {
        fprintf(f, "%s", d->names[order[i] - 1]);
        for (int k = 0; k < d->nInd; k++) fprintf(f, " %d", d->geno[(order[i] - 1) * d->nInd + k]);
        fputc('\n', f);
    }
}

/* the map as an input of another module: header, chromosome lines, marker lines, genotypes */
static void write_input(Data *d, const char *suffix, const char *head, int ng, const int *chars, const int *gn,
                        int mapped, const int *order, const float *pos)
{
    FILE *f = out_file(d, suffix);
    if (!f) return;
    char name[NAME_LEN + 1];
    fprintf(f, "%s", head);
    for (int g = 0; g < ng; g++) { group_name(chars, g, name); fprintf(f, "%s %d\n", name, gn[g]); }
    for (int g = 0, at = 0; g < ng; at += gn[g++])
        for (int i = at; i < at + gn[g]; i++) fprintf(f, "%s %d %.3f\n", d->names[order[i] - 1], g + 1, pos[i]);
    write_genotypes(f, d, mapped, order);
    fclose(f);
}

void MAPOutput(int len, const char *s, int n, int *anchor, int *group, int mapped, int unlinked, int deleted, int ng,
               int *chars, int *gn, int *order, float *pos, int outLod, int outRec, int outDis, int outInputs)
{
    Data *d = data_find(104, n);
    if (!d) return;
    pairs_fill(d);
    write_sum(d, n, group, mapped, unlinked, deleted, ng, chars, gn, order, pos);
    FILE *f = out_file(d, ".mtp"); /* marker table: map order, group, position, anchor */
    if (f) {
        fprintf(f, "! Marker Group Position Anchor\n");
        for (int g = 0, at = 0; g < ng; at += gn[g++])
            for (int i = at; i < at + gn[g]; i++)
                fprintf(f, "%s %d %.3f %d\n", d->names[order[i] - 1], g + 1, pos[i], anchor[order[i] - 1]);
        fclose(f);
    }
    if ((f = out_file(d, ".err"))) { /* segregation test and fate of every marker */
        fprintf(f, "! Marker Group ChiSquare PValue\n");
        for (int i = 0; i < n; i++) fprintf(f, "%s %d %.4f %.4f\n", d->names[i], group[i], d->chi[i], d->p[i]);
        fclose(f);
    }
    if ((f = out_file(d, "EC.map"))) { /* the mapped markers in map order, anchored to their groups */
        fprintf(f, "%d\n%d\n%d\n%d\n%d\n", d->popType, d->mapFunc, d->spaceType, mapped, d->nInd);
        write_genotypes(f, d, mapped, order);
        for (int g = 0, at = 0; g < ng; at += gn[g++])
            for (int i = at; i < at + gn[g]; i++) fprintf(f, "%s %d\n", d->names[order[i] - 1], g + 1);
        fclose(f);
    }
    if (outLod) write_matrix(d, ".lod", d->lod, ng, chars, gn, order);
    if (outRec) write_matrix(d, ".rec", d->rec, ng, chars, gn, order);
    if (outDis) write_matrix(d, ".dis", d->dis, ng, chars, gn, order);
    if (outInputs) {
        char head[256];
        int type = d->spaceType == 1 ? 1 : 2;
        sprintf(head, "1\n%d\n%d\n%d\n1\n%d\n%d\n0\n", d->popType, d->mapFunc, type, ng, d->nInd);
        write_input(d, ".bip", head, ng, chars, gn, mapped, order, pos);
        sprintf(head, "%d\n%d\n%d\n1\n%d\n%d\n0\n", d->popType, d->mapFunc, type, ng, d->nInd);
        write_input(d, ".met", head, ng, chars, gn, mapped, order, pos);
        sprintf(head, "%d\n%d\n%d\n1\n%d\n%d\n", d->popType, d->mapFunc, type, ng, d->nInd);
        write_input(d, ".sdl", head, ng, chars, gn, mapped, order, pos);
    }
}

/* ---- two-point tool ---- */

/* N: 3 x 3 counts, row-major; rows marker A's class, columns marker B's, classes in the order 2, 1, 0.
 * Codom 1..9: marker A's type by marker B's (codominant, dominant, recessive); a dominant marker's
 * 12 counts stand under 2, a recessive marker's 10 under 0. Distances in cM. */
void ToolTwoPointREC(int pop, int codom, float *N, float *rec, float *std, float *lod, float *pv, float *haldane, float *kosambi)
{
    double cnt[6][6] = { {0} }, r, s, l;
    int typeA = (codom - 1) / 3 % 3, typeB = (codom - 1) % 3;
    int clsA[3] = { typeA == 1 ? 3 : 0, 1, typeA == 2 ? 4 : 2 }, clsB[3] = { typeB == 1 ? 3 : 0, 1, typeB == 2 ? 4 : 2 };
    for (int a = 0; a < 3; a++) for (int b = 0; b < 3; b++) cnt[clsA[a]][clsB[b]] += N[a * 3 + b];
    two_point(pop, cnt, &r, &s, &l);
    *rec = (float)r; *std = (float)s; *lod = (float)l;
    *pv = (float)erfc(sqrt(l * log(10))); /* likelihood-ratio chi-square 2 ln(10) LOD, one df */
    *haldane = (float)map_distance(2, r); *kosambi = (float)map_distance(1, r);
}

/* ---- bound but called by nothing in the program: kept small ---- */

void MapGroupCheck(int n, int *ng, int *group) /* renumbers the groups 1, 2, ... */
{
    int *num = calloc(n + 1, sizeof(int)), g = 0;
    for (int i = 0; i < n; i++) if (group[i] > 0 && group[i] <= n) group[i] = num[group[i]] ? num[group[i]] : (num[group[i]] = ++g);
    *ng = g;
    free(num);
}
void MAPAnchorMarker(int id, int targetAnchor, int ng, int n, int *anchor) { if (id >= 1 && id <= n) anchor[id - 1] = targetAnchor; }
void MAPAllByDefault(int len, const char *s, int *err) { *err = 100; }
void CMPAllByDefault(int len, const char *s, int *err) { *err = 100; }
void CDMAllByDefault(int len, const char *s, int *err) { *err = 100; }
void PLMAllByDefault(int len, const char *s, int *err) { *err = 100; }
void SNPFindNumMarkers(int sw, int len, const char *s, int *n, int *err) { *err = 100; }
void CheckErrorSNP(int sw, int len, const char *s, int n, int *names, int *anchor, float *missing, int *err) { *err = 100; }
void BINFindNumMarkers(int sw, int len, const char *s, int *n, int *err) { *err = 100; }
void CheckErrorBIN(int sw, int len, const char *s, int n, int *names, int *anchor, float *missing, int *err) { *err = 100; }
void CDMFindNumMarkers(int len, const char *s, int *n, int *err) { *err = 100; }
void CheckErrorCDM(int len, const char *s, int n, int *names, int *anchor, int *n1, int *n2, int *n3, int *n4, int *n5,
                   int *n6, int *n7, int *n8, int *n9, int *n10, int *n11, int *n12, int *cat, float *chi, float *p, int *err) { *err = 100; }
void CDMOutput(void) {}
void PLMFindNumMarkers(int len, const char *s, int *n, int *err) { *err = 100; }
void CheckErrorPLM(int len, const char *s, int n, int *names, int *anchor, int *n1, int *n2, int *n3, int *n4, int *n5,
                   int *n6, int *n7, int *n8, int *n9, int *cat, float *chi, float *p, int *err) { *err = 100; }
void PLMOutput(void) {}
void GSPFindNumTraits(int len, const char *s, int *n, int *err) { *err = 100; }
void GSPFindTraitName(int len, const char *s, int n, int *names, int *size, int *err) { *err = 100; }
void CheckErrorCDQ(int len, const char *s, int *err) { *err = 100; }
void CheckErrorPLQ(int len, const char *s, int *err) { *err = 100; }
