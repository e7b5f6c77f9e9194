// Stands in for the FGUnity utility library: the scripts only import its namespace.
namespace FGUnity.Utils {
	static class Nothing {
	}
}
