// Stand-in for the DirectX.Capture sources (crossbar inputs of a device), kept as chosen.
using System.Collections.ObjectModel;
using System.Linq;

namespace DirectX.Capture {
	public class Source {
		internal Source(string name) {
			Name = name;
		}

		public string Name { get; private set; }
	}

	public class SourceCollection : ReadOnlyCollection<Source> {
		internal SourceCollection(string[] names) : base(names.Select(name => new Source(name)).ToList()) {
		}
	}
}
