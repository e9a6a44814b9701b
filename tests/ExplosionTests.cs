/*
 * Sets off a grenade in a props scene and runs the shared static Host for three seconds. It then
 * checks that nearby props were destroyed, the far crate survived, and the grenade's mesh is
 * hidden while its sound and effect play.
 */
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ExplosionTests
    {
        public ExplosionTests()
        {
            Host.Reset();
        }

        [Fact]
        public void E1_grenade_breaks_props_within_20_units()
        {
            PropsScene scene = PropsScene.Build(new Vector3(100, 0, 50));
            GameObject grenade = scene.Grenade.gameObject;
            scene.Grenade.WhenExplo(1f);
            Host.Run(3f);
            // Unity's == reports a destroyed object as null, so these checks detect destruction.
            Assert.True(scene.Crate == null);
            Assert.True(scene.Wall == null);
            Assert.True(scene.FarCrate != null);
            Assert.False(grenade.GetComponent<MeshRenderer>().enabled);
            Assert.True(scene.Grenade.expoo.isPlaying);
            Assert.True(scene.Grenade.ExpoEffect.activeSelf);
        }
    }
}
