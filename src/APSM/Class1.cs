/*
 * Declares an empty class in the APSM namespace.
 */
namespace APSM {
    public class Class1 {
    }
}
