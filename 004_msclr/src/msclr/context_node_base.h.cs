/*
 * Base type for the cleanup node classes, carrying one static flag set to true.
 */
namespace msclr
{
namespace interop
{
    class context_node_base
    {
        public static bool _Needs_Context = true;
    }
}
}
