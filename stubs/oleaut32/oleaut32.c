/* Stand-in for oleaut32, Windows' OLE Automation library, which these machines lack: just the two
 * SAFEARRAY calls that IoModuleGCMSParameters makes, with real allocation and free. The library's
 * build compiles it into oleaut32.dll.so, the name .NET probes for DllImport("oleaut32.dll"). */
#include <stdint.h>
#include <stdlib.h>

#define E_INVALIDARG ((int32_t)0x80070057)

typedef struct tagSAFEARRAYBOUND {
    uint32_t cElements;
    int32_t lLbound;
} SAFEARRAYBOUND;

typedef struct tagSAFEARRAY {
    uint16_t cDims;
    uint16_t fFeatures;
    uint32_t cbElements;
    uint32_t cLocks;
    void *pvData;
    SAFEARRAYBOUND rgsabound[1];
} SAFEARRAY;

/* VT_I1, VT_UI1 and the other fixed-size element types */
static uint32_t element_size(uint16_t vt)
{
    switch (vt) {
    case 16: case 17: return 1;             /* VT_I1, VT_UI1 */
    case 2: case 18: case 11: return 2;     /* VT_I2, VT_UI2, VT_BOOL */
    case 3: case 19: case 4: case 22: case 23: return 4; /* VT_I4, VT_UI4, VT_R4, VT_INT, VT_UINT */
    case 5: case 20: case 21: case 6: case 7: return 8;  /* VT_R8, VT_I8, VT_UI8, VT_CY, VT_DATE */
    default: return 0;
    }
}

SAFEARRAY *SafeArrayCreateVector(uint16_t vt, int32_t lLbound, uint32_t cElements)
{
    uint32_t size = element_size(vt);
    SAFEARRAY *psa;
    if (size == 0)
        return NULL;
    psa = calloc(1, sizeof(SAFEARRAY));
    if (psa == NULL)
        return NULL;
    psa->pvData = calloc(cElements ? cElements : 1, size);
    if (psa->pvData == NULL) {
        free(psa);
        return NULL;
    }
    psa->cDims = 1;
    psa->cbElements = size;
    psa->rgsabound[0].cElements = cElements;
    psa->rgsabound[0].lLbound = lLbound;
    return psa;
}

int32_t SafeArrayDestroy(SAFEARRAY *psa)
{
    if (psa == NULL)
        return E_INVALIDARG;
    free(psa->pvData);
    free(psa);
    return 0;
}
