using UnityEngine;
using Xunit;

// The engine stand-in is one static scene, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene with nothing saved and no purchase asked for.
public abstract class SceneTest {
	protected SceneTest () {
		Host.Reset();
		Unibiller.RequestedPurchases.Clear();
	}
}
