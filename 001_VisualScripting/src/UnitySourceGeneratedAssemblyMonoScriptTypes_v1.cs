/*
 * Declares a nested private struct holding file-path bytes, type bytes, type and file counts, and
 * an editor-only flag.
 */
using UnityEngine;
using System.CodeDom.Compiler;

internal partial class UnitySourceGeneratedAssemblyMonoScriptTypes_v1
{
    private struct MonoScriptData
    {
        public byte[] FilePathsData;
        public byte[] TypesData;
        public int TotalTypes;
        public int TotalFiles;
        public bool IsEditorOnly;
    }
}
