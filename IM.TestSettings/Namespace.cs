// The namespace IM.TestSettings is imported by 036's ETF1/ETF2/ETF3 settings but holds no type
// they use; it is declared here so that the imports stand.
namespace IM.TestSettings
{
}
