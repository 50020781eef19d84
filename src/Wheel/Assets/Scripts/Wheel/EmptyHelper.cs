internal class EmptyHelper
{
}
