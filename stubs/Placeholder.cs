namespace UnityEngine { class __Placeholder {} }
