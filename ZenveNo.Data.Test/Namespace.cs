// Part 010's ReportPage imports these namespaces ("using ZenveNo.Data.Test;",
// "using ZenveNo.Data.Test.Subtests;") but uses none of their types; the declarations let those
// using directives resolve.
namespace ZenveNo.Data.Test
{
}

namespace ZenveNo.Data.Test.Subtests
{
}
