// A plain stand-in for the Unity engine, not the engine: scene objects, their hierarchy and its copy.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// A new GameObject copied from original with its whole child hierarchy, named as the
        /// original plus "(Clone)", at position, with no parent.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Copy((GameObject)original);
            copy.name = original.name + "(Clone)";
            copy.transform.localPosition = position;
            return copy;
        }

        private static GameObject Copy(GameObject source)
        {
            GameObject copy = new GameObject(source.name);
            copy.layer = source.layer;
            copy.SetActive(source.activeSelf);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localEulerAngles = source.transform.localEulerAngles;
            copy.transform.localScale = source.transform.localScale;
            for (int i = 0; i < source.transform.childCount; i++)
            {
                Copy(source.transform.GetChild(i).gameObject).transform.parent = copy.transform;
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        public int layer;
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Transform
    {
        public GameObject gameObject;
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale = Vector3.one;
        private Transform m_parent;
        private List<Transform> m_children = new List<Transform>();

        public Transform(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        /// <summary>
        /// Setting it moves this transform from its old parent's children to the new one's; null is
        /// the scene's root.
        /// </summary>
        public Transform parent
        {
            get { return m_parent; }
            set
            {
                if (m_parent != null)
                    m_parent.m_children.Remove(this);
                m_parent = value;
                if (value != null)
                    value.m_children.Add(this);
            }
        }

        public int childCount
        {
            get { return m_children.Count; }
        }

        public Transform GetChild(int index)
        {
            return m_children[index];
        }
    }
}
