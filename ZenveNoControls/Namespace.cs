// The namespace ZenveNoControls is imported by 041's ContentArea.TestSelection.cs but holds no type
// they use; it is declared here so that the imports stand.
namespace ZenveNoControls
{
}
