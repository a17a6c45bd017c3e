/*
 * Deletes a directory and its contents, returning false rather than throwing on I/O or access
 * errors.
 */
using System;
using System.IO;

namespace Welletec.CrossCutting
{
	public static class FolderHelpers
	{
		public static bool TryDeleteRecursively(DirectoryInfo directory)
		{
			try
			{
				directory.Delete(true);
				return true;
			}
			catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
			{
				return false;
			}
		}
	}
}
