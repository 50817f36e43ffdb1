// Stand-in for the DXVision engine: where a component may be used (template, instance, scene, editor...).
// The game names many values; each is kept as the game spells it.
namespace DXVision
{
    public enum DXTypeOfComponentAvailability
    {
        None,
        Both,
        Full,
        Everywhere,
        Standard,
        Public,
        AvailablePublic,
        Gameplay,
        InGame,
        InDesig,
        Interpreted,
        Scene,
        SceneAndEditor,
        SceneObjects,
        EntityAndScene,
        EntityComponent,
        EntitySingleton,
        OnlyEntity,
        OnlyInInstances,
        OnlyInTemplate,
        TemplateOnly,
        OnlyWhenIsAddedToAnEntity,
        OnlyServer,
        OnlyServerAndClients,
    }
}
