/*
 * Builds a grenade surrounded by breakable props for blast tests and hands back their components.
 * Build makes the grenade with its effect placeholder and sound, a crate 8 units east, another
 * crate 30 east, and a wall 12 north. The wall is a master DamMasPropTw whose single collider
 * child carries a DamagePropTwo pointing back at it. Callers then start the fuse with
 * Grenade.WhenExplo and read the fields, which turn null in Unity's sense once destroyed.
 * Placeholder also serves MatchScene for every effect reference.
 */
using UnityEngine;
using vec.royale;

namespace Example
{
    // A grenade among breakable props, as the GrendleStart RPC leaves it: the grenade's and props' inspector references wired.
    public class PropsScene
    {
        public GrendleScropt Grenade;
        public DamProp Crate;
        public DamagePropTwo WallPart;
        public DamMasPropTw Wall;
        public DamProp FarCrate;

        public static PropsScene Build(Vector3 grenadeAt)
        {
            PropsScene scene = new PropsScene();
            GameObject grenade = new GameObject("GrendleIbject(Clone)");
            grenade.transform.position = grenadeAt;
            grenade.AddComponent<MeshRenderer>();
            scene.Grenade = grenade.AddComponent<GrendleScropt>();
            scene.Grenade.ExpoEffect = Placeholder("ExpoEffect", grenade);
            scene.Grenade.expoo = grenade.AddComponent<AudioSource>();

            scene.Crate = MakeCrate("Crate", grenadeAt + new Vector3(8, 0, 0));
            scene.FarCrate = MakeCrate("FarCrate", grenadeAt + new Vector3(30, 0, 0));

            GameObject wall = new GameObject("Wall");
            wall.transform.position = grenadeAt + new Vector3(0, 0, 12);
            scene.Wall = wall.AddComponent<DamMasPropTw>();
            scene.Wall.Expotion = Placeholder("Expotion", wall);
            scene.Wall.Expotion2 = Placeholder("Expotion2", wall);
            GameObject part = new GameObject("WallPart");
            part.transform.SetParent(wall.transform);
            // The world position is set after parenting, so the part sits at the wall's origin.
            part.transform.position = wall.transform.position;
            part.AddComponent<BoxCollider>().size = new Vector3(4, 3, 0.5f);
            scene.WallPart = part.AddComponent<DamagePropTwo>();
            scene.WallPart.Master = wall;
            return scene;
        }

        static DamProp MakeCrate(string name, Vector3 at)
        {
            GameObject crate = new GameObject(name);
            crate.transform.position = at;
            crate.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
            DamProp prop = crate.AddComponent<DamProp>();
            prop.Expotion = Placeholder("Expotion", crate);
            return prop;
        }

        // A blank inactive child standing for an effect or model the scene would hold (missing art).
        public static GameObject Placeholder(string name, GameObject parent)
        {
            // The blank is placed at the parent's origin and deactivated, so it shows nothing
            // until something activates it.
            GameObject blank = new GameObject(name);
            blank.transform.SetParent(parent.transform);
            blank.transform.localPosition = Vector3.zero;
            blank.SetActive(false);
            return blank;
        }
    }
}
