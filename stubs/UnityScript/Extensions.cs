namespace UnityScript.Lang { public static class Extensions {} }
