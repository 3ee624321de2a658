#pragma warning disable 1591

namespace Android {
	
	public partial class Resource : global::_Microsoft.Android.Resource.Designer.ResourceConstant {
	}
}
