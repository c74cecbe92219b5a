/*
 * Scans its own assembly once for methods carrying SingletonDataAttribute, caches them sorted by
 * their "Namespace.Type.Method" name, and runs them one phase at a time. RunAll fixes the phase
 * order; within a phase, a depth-first walk runs each method's same-phase dependencies before the
 * method itself. A done set stops repeats and a running set breaks cycles. Instance methods are
 * invoked on the value of a public static Instance property found on the declaring type or one of
 * its base types. A failing method is logged and the phase carries on.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// Finds every method marked [SingletonData] and runs one phase at a time on the manager's
    /// Instance, each method after the methods its dependency list names.
    /// </summary>
    public static class SingletonDataInitializer
    {
        public const string Init = "Init";
        public const string LoadData = "LoadData";
        public const string NewHeroData = "NewHeroData";
        public const string InitEventListener = "InitEventListener";

        private class Entry
        {
            public string Name;
            public MethodInfo Method;
            public SingletonDataAttribute Data;
        }

        /// <summary>
        /// Null until Entries is first read, then filled once and reused by every later phase.
        /// </summary>
        private static List<Entry> entries;

        private static List<Entry> Entries
        {
            get
            {
                if (entries == null)
                {
                    entries = new List<Entry>();
                    foreach (Type type in typeof(SingletonDataInitializer).Assembly.GetTypes())
                    {
                        // Static classes count as abstract in reflection, so marked methods on
                        // abstract or static classes are never collected.
                        if (type.IsAbstract || type.ContainsGenericParameters)
                        {
                            continue;
                        }
                        // DeclaredOnly lists each method only under the type that declares it, so
                        // a base-class method is not collected again under every subclass.
                        foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                        {
                            SingletonDataAttribute data = (SingletonDataAttribute)Attribute.GetCustomAttribute(method, typeof(SingletonDataAttribute), false);
                            if (data != null)
                            {
                                // This is the exact string a dependency must match, e.g.
                                // "IxdeZo.Data.SkillManager.InitLocalData".
                                entries.Add(new Entry { Name = type.FullName + "." + method.Name, Method = method, Data = data });
                            }
                        }
                    }
                    // A fixed order keeps each run the same.
                    entries.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
                }
                return entries;
            }
        }

        /// <summary>
        /// Runs Init, InitEventListener, then NewHeroData for a new player or LoadData for a saved one.
        /// </summary>
        public static void RunAll(bool isNewHero)
        {
            // Only these phases are ordered against each other; the third one is either
            // NewHeroData or LoadData, never both.
            RunPhase(Init);
            RunPhase(InitEventListener);
            RunPhase(isNewHero ? NewHeroData : LoadData);
        }

        public static void RunPhase(string phase)
        {
            // FindAll keeps the sorted order, so methods with no dependencies run alphabetically
            // by name. The phase match is case-sensitive, and an unknown phase runs nothing.
            List<Entry> phaseEntries = Entries.FindAll(e => e.Data.Phase == phase);
            // The sets are new on each call, so calling RunPhase again for the same phase runs
            // every method again.
            HashSet<Entry> done = new HashSet<Entry>();
            HashSet<Entry> running = new HashSet<Entry>();
            foreach (Entry entry in phaseEntries)
            {
                Run(entry, phaseEntries, done, running);
            }
        }

        private static void Run(Entry entry, List<Entry> phaseEntries, HashSet<Entry> done, HashSet<Entry> running)
        {
            // In a cycle where A names B and B names A, running A first reaches B, B finds A still
            // running and skips it, so B runs before A.
            if (done.Contains(entry) || running.Contains(entry))
            {
                return;
            }
            running.Add(entry);
            // A dependency name that matches nothing in this phase is passed over without effect.
            foreach (string dependency in entry.Data.Dependencies)
            {
                // A dependency of an earlier phase has already run; one of this phase runs now.
                foreach (Entry other in phaseEntries)
                {
                    if (other.Name == dependency)
                    {
                        Run(other, phaseEntries, done, running);
                    }
                }
            }
            running.Remove(entry);
            // The entry is marked done before it is invoked, so a method that throws still counts
            // as done and its dependents still run.
            done.Add(entry);
            try
            {
                object target = entry.Method.IsStatic ? null : GetInstance(entry.Method.DeclaringType);
                if (!entry.Method.IsStatic && target == null)
                {
                    Debug.LogError("SingletonData: no instance for " + entry.Name);
                    return;
                }
                // No arguments are passed, so a marked method with parameters throws here, and the
                // error is caught and logged below.
                entry.Method.Invoke(target, null);
            }
            catch (Exception e)
            {
                // Invoke wraps the method's own exception in TargetInvocationException; unwrapping
                // it logs the real error.
                Exception inner = (e is TargetInvocationException && e.InnerException != null) ? e.InnerException : e;
                Debug.LogError("SingletonData " + entry.Data.Phase + " " + entry.Name + ": " + inner);
            }
        }

        private static object GetInstance(Type type)
        {
            // Each level is checked with DeclaredOnly, so the Instance property on the nearest
            // type wins.
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo property = t.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    // A getter that returns null makes Run log "no instance" and skip the method.
                    return property.GetValue(null, null);
                }
            }
            return null;
        }
    }
}
