using System;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Host.Echo = true;
            PropsScene props = PropsScene.Build(new Vector3(0, 0, 0));
            props.Grenade.WhenExplo(1f);
            Host.Run(3f);
            Console.WriteLine("crate destroyed: " + (props.Crate == null) + ", wall destroyed: " + (props.Wall == null) + ", far crate stands: " + (props.FarCrate != null));
        }
    }
}
