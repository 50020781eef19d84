/// <summary>
/// Declares no members and has no behaviour of its own.
/// </summary>
internal class EmptyHelper
{
}
