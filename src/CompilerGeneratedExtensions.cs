/*
 * A sealed class with only a private constructor, so no code outside it can create or subclass it.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang;
using Boo.Lang.Builtins;
using UnityEngine;

public sealed class CompilerGeneratedExtensions
{
    private CompilerGeneratedExtensions()
    {
    }
}
