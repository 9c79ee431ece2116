/*
 * Lists five HTTP request verbs as an enum.
 */
namespace WebInstaller.Helpers
{
    public enum HttpMethod
    {
        /// <summary>
        /// Implicit values run 0 to 4 in this order, so reordering changes them.
        /// </summary>
        GET, POST, PUT, PATCH, DELETE
    }
}
