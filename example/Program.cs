// Does the engine's part: builds the scene, runs frames and reads input as typed lines.
using UnityEngine;

public static class Program
{
    static PlayerController player;
    static Weapon weapon;
    static Rigidbody2D enemyBody;

    public static void SetUp()
    {
        // Only the enemy gets a tag, so Touched("Enemy") finds it in the scene.
        GameObject playerObject = new(), weaponObject = new(), enemyObject = new() { tag = "Enemy" };
        Scene.objects = [playerObject, weaponObject, enemyObject];
        player = playerObject.AddComponent<PlayerController>();
        player.rigidBody = playerObject.AddComponent<Rigidbody2D>();
        player.speed = 8;
        weapon = player.weapon = weaponObject.AddComponent<Weapon>();
        weapon.pivot = weapon.fireballPoint = weaponObject.transform;
        weapon.fireball = new GameObject();
        weapon.maxFire = weapon.currentFire = 100;
        enemyObject.AddComponent<Enemy>().rigidBody = enemyBody = enemyObject.AddComponent<Rigidbody2D>();
    }

    /// <summary>
    /// Returns the first scene object with the tag, or else a new object with that tag that is
    /// never added to the scene, as for "Floor".
    /// </summary>
    static GameObject Touched(string tag) => Scene.objects.FirstOrDefault(o => o.tag == tag) ?? new GameObject { tag = tag };

    public static string Play(string line)
    {
        // This is reset for each line, so a line without a number means no horizontal input;
        // Scene.Frame clears the keys.
        Input.axes["Horizontal"] = 0;
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            // Numbers are tried first because Enum.TryParse also accepts numeric strings such as
            // "1" as a KeyCode.
            if (float.TryParse(word, out var axis))
                Input.axes["Horizontal"] = axis;
            else if (Enum.TryParse(word, out KeyCode key))
                Input.keys.Add(key);
            else if (word.StartsWith("weapon:"))
                weapon.gameObject.SendMessage("OnTriggerEnter2D", new Collider2D { gameObject = Touched(word[7..]) });
            else
                player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Touched(word)));
        }
        // Each line runs one frame of 0.125 seconds, so eight lines make one second.
        Scene.Frame(0.125f);
        return $"{player.transform.position.x} {player.rigidBody.velocity.y} {player.health} {weapon.pivot.eulerAngles.z} {weapon.currentFire} {enemyBody.velocity.y} {Scene.objects.Count}";
    }

    public static void Main()
    {
        SetUp();
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Play(line));
    }
}
