/*
 * Stand-in for NAL-NL2.dll, the native NAL-NL2 prescription engine that part 016
 * (NALNL2Wrapper) calls by P/Invoke. The engine itself can't be had. This file only lets the
 * code run: every export the DllImports declare is here with the same signature, the output arrays
 * the wrapper reads are filled with zeros (zero gain), the version reads 0.0, and each call returns 0.
 * No prescription formula is computed.
 */
#include <string.h>

static void zero(double *a, int n) { if (a) memset(a, 0, sizeof(double) * n); }

void test_Set_calcOnly(int calcOnly) { }
int dllVersion(int *major, int *minor) { *major = 0; *minor = 0; return 0; }
int GetREDDindiv(double *REDD, int defValues) { return 0; }
int GetREDDindiv9(double *REDD, int defValues) { zero(REDD, 9); return 0; }
int GetREURindiv(double *REUR, int defValues, int dateOfBirth, int direction, int mic) { zero(REUR, 19); return 0; }
int GetREURindiv9(double *REUR, int defValues, int dateOfBirth, int direction, int mic) { zero(REUR, 9); return 0; }
int SetREDDindiv(double *REDD, int defValues) { return 0; }
int SetREDDindiv9(double *REDD, int defValues) { return 0; }
int SetREURindiv(double *REUR, int defValues, int dateOfBirth, int direction, int mic) { return 0; }
int SetREURindiv9(double *REUR, int defValues, int dateOfBirth, int direction, int mic) { return 0; }
int ReturnValues_NL2(double *MAF, double *BWC, double *ESCD) { return 0; }
int SetRECDh_indiv9_NL2(double *RECDh) { return 0; }
int SetRECDt_indiv9_NL2(double *RECDt) { return 0; }
int GetRECDt_indiv9_NL2(double *RECDt, int RECDmeasType, int dateOfBirth, int aidType, int tubing, int vent,
    int earpiece, int coupler, int fittingDepth) { zero(RECDt, 9); return 0; }
int GetRECDh_indiv9_NL2(double *RECDh, int RECDmeasType, int dateOfBirth, int aidType, int tubing, int vent,
    int coupler, int fittingDepth) { zero(RECDh, 9); return 0; }
int RealEarInsertionGain_NL2(double *REIR, double *AC, double *BC, double L, int limiting, int channels,
    int direction, int mic, double *ACother, int noOfAids) { zero(REIR, 19); return 0; }
int RealEarAidedGain_NL2(double *REAG, double *AC, double *BC, double L, int limiting, int channels,
    int direction, int mic, double *ACother, int noOfAids) { zero(REAG, 19); return 0; }
int TccCouplerGain_NL2(double *TccCG, double *AC, double *BC, double L, int limiting, int channels, int direction,
    int mic, int target, int aidType, double *ACother, int noOfAids, int tubing, int vent, int RECDmeasType,
    int *lineType) { return 0; }
int EarSimulatorGain_NL2(double *ESG, double *AC, double *BC, double L, int limiting, int channels, int direction,
    int mic, int target, int aidType, double *ACother, int noOfAids, int tubing, int vent, int RECDmeasType,
    int *lineType) { return 0; }
int RealEarInputOutputCurve_NL2(double *REIO, double *REIOunl, double *AC, double *BC, int graphFreq,
    int startLevel, int finishLevel, int direction, int mic, int limiting, int channels, int target,
    double *ACother, int noOfAids) { return 0; }
int TccInputOutputCurve_NL2(double *TccIO, double *TccIOunl, double *AC, double *BC, int graphFreq,
    int startLevel, int finishLevel, int limiting, int channels, int direction, int mic, int target, int aidType,
    double *ACother, int noOfAids, int tubing, int vent, int RECDmeasType, int *lineType) { return 0; }
int EarSimulatorInputOutputCurve_NL2(double *ESIO, double *ESIOunl, double *AC, double *BC, int graphFreq,
    int startLevel, int finishLevel, int limiting, int channels, int direction, int mic, int target, int aidType,
    double *ACother, int noOfAids, int tubing, int vent, int RECDmeasType, int *lineType) { return 0; }
int setBWC(int channels, double *crossOver) { return 0; }
int CompressionThreshold_NL2(double *CT, int bandWidth, int selection, int WBCT, int aidType, int direction,
    int mic, int *calcCh) { return 0; }
void SetAdultChild(int adultChild, int dateOfBirth) { }
void SetExperience(int experience) { }
void SetCompSpeed(int compSpeed) { }
void SetTonalLanguage(int tonal) { }
void SetGender(int gender) { }
int getMPO_NL2(double *MPO, int type, double *AC, double *BC, int channels, int limiting) { zero(MPO, 19); return 0; }
int AidedThreshold_NL2(double *AT, double *AC, double *BC, double *CT, int dbOption, double *ACother,
    int noOfAids, int limiting, int channels, int direction, int mic) { return 0; }
int Speech_o_Gram_NL2(double *Speech_rms, double *Speech_max, double *Speech_min, double *Speech_thresh,
    double *AC, double *BC, double L, int limiting, int channels, int direction, int mic, double *ACother,
    int noOfAids) { return 0; }
int CrossOverFrequencies_NL2(double *CFArray, int channels, double *AC, double *BC, int *FreqInCh)
    { zero(CFArray, channels + 1); return 0; }
int CenterFrequencies(int *centerF, double *CFArray, int channels) { memset(centerF, 0, sizeof(int) * channels); return 0; }
int CompressionRatio_NL2(double *CR, int channels, int *centreFreq, double *AC, double *BC, int direction, int mic,
    int limiting, double *ACother, int noOfAids) { return 0; }
double GainAt_NL2(int freqRequired, int targetType, double *AC, double *BC, double L, int limiting, int channels,
    int direction, int mic, double *ACother, int noOfAids, int bandWidth, int target, int aidType, int tubing,
    int vent, int RECDmeasType) { return 0.0; }
double Get_SI_NL2(int s, double *REAG, double *limit) { return 0.0; }
double Get_SII(int nCompSpeed, double *Speech_thresh, int s, double *REAG, double *REAGp, double *REAGm,
    double *REUR) { return 0.0; }
