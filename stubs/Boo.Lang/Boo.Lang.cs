// Stand-in for the Boo runtime (Boo.Lang.dll): the types that the decompiled gameplay classes name.
// No package serves Boo.Lang.
using System;
using System.Collections;

namespace Boo.Lang
{
	// Base of a Boo generator method's object.
	[Serializable]
	public class AbstractGenerator
	{
	}

	// Base of a generator's enumerator: with no body written, it ends at once.
	[Serializable]
	public class AbstractGeneratorEnumerator : IEnumerator
	{
		public object Current { get { return null; } }

		public bool MoveNext()
		{
			return false;
		}

		public void Reset()
		{
		}
	}

	// Names the type that a generator yields.
	[AttributeUsage(AttributeTargets.Class)]
	public class EnumeratorItemTypeAttribute : Attribute
	{
		public readonly Type ItemType;

		public EnumeratorItemTypeAttribute(Type itemType)
		{
			ItemType = itemType;
		}
	}

	// A value that can be called like a function.
	public interface ICallable
	{
		object Call(object[] args);
	}
}

namespace Boo.Lang.Runtime
{
	// The runtime helpers that Boo's generated code imports.
	public static class RuntimeServices
	{
	}
}

namespace Boo.Lang.Builtins
{
	// The builtin functions' namespace, imported by the decompiled files.
	public static class Builtins
	{
	}
}
