using System;
using System.IO;
using Xunit;

// The registry is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the test classes: each test starts from the loader on the shipped data.
/// </summary>
public class Loaded
{
	public Loaded()
	{
		GameData.loadAll(Path.Combine(AppContext.BaseDirectory, "data"));
	}
}
