// Stand-in for the TriLib model loader: the two types that the rider script's loader callbacks
// name. Nothing in the game calls the loader, so no model is ever loaded.
using UnityEngine;

namespace TriLibCore
{
    public class AssetLoaderContext
    {
        public GameObject RootGameObject;
    }

    public interface IContextualizedError
    {
        object GetContext();
    }
}
