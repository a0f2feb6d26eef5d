#pragma warning disable 1591

namespace JalbeVio.Wrapper.Droid
{
	/// <summary>
	/// Das von den Designer-Tools generierte Klasse „Resource“ wird der einfachen Codebasis
	/// hinzugefügt, um über die Von der Android-Ressourcen-Toolchain generierten
	/// R.java-Datei verfügbare Werte bereitzustellen.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		static Resource () {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
		}
	}
}
#pragma warning restore 1591
