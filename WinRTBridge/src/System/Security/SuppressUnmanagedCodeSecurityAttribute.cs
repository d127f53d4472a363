/*
 * Declares an empty attribute type with no members beyond its constructor.
 */
namespace System.Security
{
    internal class SuppressUnmanagedCodeSecurityAttribute : Attribute
    {
        public SuppressUnmanagedCodeSecurityAttribute()
        {
        }
    }
}
