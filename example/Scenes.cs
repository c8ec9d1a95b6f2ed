using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's three scenes in code, where Unity would load scene files: 0 the loading
/// screen, 1 the menu, 2 a stage. Each object is named after the script it carries or the field it
/// fills; a field that the scene leaves empty gets a blank placeholder of its type.
/// </summary>
public static class Scenes
{
    // With the start argument "splash", scene 0 is the Splash screen instead of Loading.
    public static bool Splash;

    // The sizes that the scripts index their arrays by.
    static Dictionary<string, int> Sizes = new Dictionary<string, int>
    {
        { "Lock", 59 }, { "BestTime", 60 }, { "Stars", 60 }, { "Stars2", 60 }, { "Stars3", 60 }, { "Stages", 60 },
        { "Worlds", 4 }, { "Hand", 7 }, { "TutorialPanels", 7 }, { "HelmetWardiyanLock", 4 }, { "SadiyanWardiyanLock", 4 }
    };

    // The component that a script looks up on a GameObject field.
    static Dictionary<string, Type> LookedUp = new Dictionary<string, Type>
    {
        { "OkButton", typeof(Button) }, { "CashCutterCoundObject", typeof(AudioSource) }, { "CoinSound", typeof(AudioSource) },
        { "Cam1", typeof(Camera) }, { "Cam2", typeof(Camera) }, { "Cam3", typeof(Camera) }, { "MainCamera", typeof(Camera) },
        { "ModeSelectedImage", typeof(RectTransform) }
    };

    // The placeholders that a scene file holds hidden and no script hides at its start.
    static HashSet<string> Hidden = new HashSet<string>
    {
        "WaterSection", "OffRoad", "Galaxy", "Lava", "Next1", "Next2", "Next3", "Back1", "Back2", "Back3",
        "CustomAdPanel", "CoinSound", "Hand", "TutorialPanels"
    };

    public static void Loading()
    {
        if (Splash)
            Add<Splash>("Splash");
        else
            Add<Loading>("Loading");
        FillEmptyFields();
    }

    public static void Menu()
    {
        // MenuManager2 comes first, so its silent sign-in is done when MenuManager reports the
        // welcome achievement.
        Add<MenuManager2>("MenuManager2");
        Add<MenuManager>("MenuManager");
        Add<ChangeBikerCloths>("ChangeBikerCloths");
        Add<ShareAndRate>("ShareAndRate");
        FillEmptyFields();
    }

    public static void Stage()
    {
        // GameManager comes first, so only the bike it leaves active starts.
        GameManager game = Add<GameManager>("GameManager");
        game.Bike = Bike("");
        game.Bike2 = Bike("2");
        game.Bike3 = Bike("3");
        game.Bike4 = Bike("4");
        game.TutorialStage = Add<Tutorial>("Tutorial").gameObject;

        FindDistance finish = Add<FindDistance>("Finish");
        finish.gameObject.tag = "Finish";
        finish.gameObject.AddComponent<FinishFIre>();
        finish.transform.position = new Vector3(600, 0, 0);
        finish.Player = game.Bike.transform;
        finish.Player2 = game.Bike2.transform;
        finish.Player3 = game.Bike3.transform;
        finish.Player4 = game.Bike4.transform;
        Add<Checkpoint>("Checkpoint").transform.position = new Vector3(300, 0, 0);

        Add<TriggerKeNicheLao>("TriggerKeNicheLao").gameObject.AddComponent<Animator>();
        Add<TriggerRotatePhatta>("TriggerRotatePhatta");
        OnRigidBody drop = Add<OnRigidBody>("OnRigidBody");
        drop.DelieyTime = 1;
        Rigidbody body = drop.gameObject.AddComponent<Rigidbody>();
        body.useGravity = false;
        body.isKinematic = true;
        Add<Rotation>("Rotation").ZSide = 90;
        Add<Popings>("Popings").gameObject.AddComponent<RectTransform>();
        MoveTextureOffset scroll = Add<MoveTextureOffset>("MoveTextureOffset");
        scroll.OffsetSpeed = 0.5f;
        scroll.gameObject.AddComponent<Renderer>();
        OffsetMotion motion = Add<OffsetMotion>("OffsetMotion");
        motion.XOffset = 0.1f;
        motion.YOffset = 0.2f;
        motion.gameObject.AddComponent<Renderer>();
        FillEmptyFields();
    }

    // A bike tagged "Player" and its rider's body.
    static GameObject Bike(string number)
    {
        GameObject bike = new GameObject("Bike" + number);
        bike.tag = "Player";
        bike.AddComponent<Motorcycle_Controller>();
        Add<BodyTrigger>("BodyTrigger" + number);
        return bike;
    }

    static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    static void FillEmptyFields()
    {
        foreach (GameObject o in GameObject.Scene.ToArray())
            foreach (Component script in o.components.ToArray())
                if (script is MonoBehaviour)
                    foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                        if (field.GetValue(script) == null)
                            field.SetValue(script, Blank(field.Name, field.FieldType));
    }

    // A blank placeholder named after the field; where the scene already has an object of that
    // name, two scripts share it.
    static object Blank(string name, Type type)
    {
        if (type.IsArray)
        {
            Array items = Array.CreateInstance(type.GetElementType(), Sizes[name]);
            for (int i = 0; i < items.Length; i++)
                items.SetValue(Blank(name + "[" + i + "]", type.GetElementType()), i);
            return items;
        }
        if (type == typeof(Texture))
            return new Texture { name = name };
        GameObject o = GameObject.Find(name) ?? new GameObject(name);
        if (type == typeof(Transform))
            return o.transform;
        if (type == typeof(Material))
        {
            Material material = ((Renderer)Component(o, typeof(Renderer))).material;
            material.name = name;
            return material;
        }
        if (type != typeof(GameObject))
            return Component(o, type);
        if (LookedUp.ContainsKey(name))
            Component(o, LookedUp[name]);
        if (Hidden.Contains(name.Split('[')[0]))
            o.SetActive(false);
        return o;
    }

    static Component Component(GameObject o, Type type)
    {
        return o.components.Find(type.IsInstanceOfType) ?? o.AddComponent(type);
    }
}
