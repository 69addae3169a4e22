// Part 010's ReportPage imports this namespace ("using ZenveNo.Data.ILSupport;") but uses none of
// its types; the declaration lets that using directive resolve.
namespace ZenveNo.Data.ILSupport
{
}
