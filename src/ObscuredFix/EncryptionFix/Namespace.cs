// The files import these namespaces ("using ObscuredFix;", "using ObscuredFix.EncryptionFix;") but
// use none of their types here.
namespace ObscuredFix.EncryptionFix
{
}
