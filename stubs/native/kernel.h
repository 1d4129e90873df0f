/* Stand-in for the native computation library (built to Kernel/ICIMKernel.dll): declarations shared
 * by kernel_check.c (input checks and counts) and kernel_map.c (map construction). */
#include <stdio.h>

#define NAME_LEN 20 /* width of the name arrays the callers pass (dataMarkerNameLen, dataChromosomeNameLen) */

/* One input file read by CheckErrorMAP or CheckErrorCMP, kept for the map-building calls that follow. */
typedef struct {
    int software;          /* 104 MAP, 105 CMP */
    char path[4096];
    int popType, mapFunc, spaceType, unit;
    int n, nInd, nMaps;
    char (*names)[64];
    int *geno;             /* MAP: n * nInd genotype codes */
    int *anchor;           /* MAP: anchor group per marker */
    float *chi, *p;        /* MAP: segregation test per marker */
    double *mapPos;        /* CMP: n * nMaps positions, NAN where a map lacks the marker */
    double *rec, *lod, *dis; /* n * n pairwise values, filled on first use */
} Data;

Data *data_new(int software, int len, const char *path, int n);
const char *cpath(int len, const char *s);
void file_name(const char *path, const char *suffix, char *out);
