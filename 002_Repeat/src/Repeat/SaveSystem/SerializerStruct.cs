/*
 * Save always returns a result marked as not written, and Load walks the public members of
 * structType.
 */
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Localization;

namespace Repeat.SaveSystem
{
	public class SerializerStruct : IReceivesSaveGameEvents
	{
		/// <summary>
		/// Protected so subclasses can set it; Load reads it, so it must be non-null before Load
		/// runs.
		/// </summary>
		protected System.Type structType;

		public async Task Load(SaveEntry entry)
		{
			foreach (var x in structType.GetMembers())
			{
			}
		}

		public async Task<SaveResult> Save()
		{
			return new SaveResult() {written = false};
		}
	}
}
