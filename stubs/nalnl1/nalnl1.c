/*
 * Stand-in for NALNL1v150.dll, the native NAL-NL1 prescription engine that part 026
 * (NALNL1Wrapper) calls by P/Invoke. The engine itself can't be had. This file only lets the
 * code run: every export the DllImports declare is here with the same signature, the output arrays
 * the wrapper reads are filled with zeros (zero gain), the version reads 0.0, and each call returns 0.
 * No prescription formula is computed. C# bool parameters arrive as 4-byte ints.
 */
#include <string.h>

static void zero(double *a, int n) { if (a) memset(a, 0, sizeof(double) * n); }

int dllVersion(int *major, int *minor) { *major = 0; *minor = 0; return 0; }
int CrossOverFrequencies(double *cfArray, int channels, int *AC, int *BC, int *freqInCh)
    { zero(cfArray, channels + 1); return 0; }
int setBWC(int channels, double *crossOver) { return 0; }
int GetRECDindiv9(double *RECD, int measType, int dateOfBirth, int aidType, int tubing, int vent)
    { zero(RECD, 9); return 0; }
int RealEarInsertionGain(double *REIR, int *AC, int *BC, int L, int limiting, int channels, int direction,
    int mic, int *ACother, int noOfAids) { zero(REIR, 19); return 0; }
int RealEarAidedGain(double *REAG, int *AC, int *BC, int L, int direction, int mic, int limiting, int channels,
    int *ACother, int noOfAids, int useLevel, int level) { zero(REAG, 19); return 0; }
int TccCouplerGain(double *TccCG, int *AC, int *BC, int L, int direction, int mic, int limiting, int channels,
    int target, int aidType, int *ACother, int noOfAids, int useLevel, int level, int tubing, int vent,
    int RECDmeasType, int *lineType) { zero(TccCG, 19); return 0; }
int Speech_o_Gram(double *Speech_rms, double *Speech_max, double *Speech_min, double *Speech_thresh, int *AC,
    int *BC, double L, int direction, int mic, int *ACother, int noOfAids)
    { return 0; }
int AidedThreshold(double *AT, int *AC, int *BC, double *CT, int dbOption, int *ACother, int noOfAids)
    { return 0; }
int GetREURindiv9(double *REUR, int defValues, int dateOfBirth, int direction, int mic) { zero(REUR, 9); return 0; }
int getMPO(double *MPO, int type, int *AC, int *BC, int channels, int limiting) { zero(MPO, 19); return 0; }
int SetREURindiv9(double *REUR, int defValues, int dateOfBirth, int direction, int mic) { return 0; }
int SetRECDindiv9(double *RECD) { return 0; }
int GetREDDindiv9(double *REDD, int defValues) { zero(REDD, 9); return 0; }
int GetREDDindiv(double *REDD, int defValues) { zero(REDD, 18); return 0; }
int CompressionThreshold(double *CT, int bandWidth, int selection, int WBCT, int aidType, int direction, int mic,
    int *calcCh) { return 0; }
int GainAt(double *Gain, int level, int channels, int bandWidth, int selection, int *centreFreq, int *AC, int *BC,
    int direction, int mic, int limiting, int target, int aidType, int *ACother, int noOfAids, int tubing, int vent,
    int RECDmeasType) { zero(Gain, channels); return 0; }
int CenterFrequencies(int *centerF, double *CFArray, int channels) { memset(centerF, 0, sizeof(int) * channels); return 0; }
