/*
 * COM-visible choice of computer, user or combined policy documents.
 */
using System.Runtime.InteropServices;

namespace Obrotro.GroupPolicy.DataModel
{
    [ComVisible(true)]
    public enum CGPDocumentType
    {
        Computer,
        User,
        Combined,
    }
}
