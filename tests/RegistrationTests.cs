using System;
using System.IO;
using UnityEngine;
using Xunit;

// 引擎替身有静态的状态：测试一个一个地运行
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class RegistrationTests
{
	[Fact]
	public void RegistrationCheckRefusesWithoutConfigAndWithAWrongKey ()
	{
		string dir = Path.Combine (Path.GetTempPath (), Guid.NewGuid ().ToString ());
		Directory.CreateDirectory (dir);
		// The relative `config` and `configkey` writes below land in this fresh directory.
		Directory.SetCurrentDirectory (dir);
		Player.Setup (new string[0]);
		MoveToForm car = GameObject.Find ("carMain").GetComponent (typeof(MoveToForm)) as MoveToForm;

		Assert.False (car.isregsok ());

		File.WriteAllText ("config", "ab12-cd34-ef56");
		File.WriteAllText ("configkey", "not-its-key");
		Assert.False (car.isregsok ());
	}
}
