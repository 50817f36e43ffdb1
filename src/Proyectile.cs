using System;
using System.Drawing;
using DXVision;
using ZX;
using ZX.Commands;
using ZX.Entities;

/// <summary>
/// A shot in flight (arrow, missile, venom, grenade...). ZXCommand.PerformAction takes one from
/// the pool, fills it and adds it to the scene; it travels from Origin to Destiny at Speed while
/// its height goes from H to HDestiny, and on arrival the command that fired it applies its damage
/// there, as an immediate shot would have done at once.
/// </summary>
internal sealed class Proyectile : DXEntity
{
    /// <summary>
    /// Game time of one AI update, in milliseconds (the step the simulation advances by).
    /// </summary>
    const float UpdateMS = 33.333332f;

    ZXCommand command;
    float startH;
    float totalDistance;

    /// <summary>
    /// World units travelled per second.
    /// </summary>
    public float Speed { get; set; }
    public PointF Origin { get; set; }
    public PointF Destiny { get; set; }
    /// <summary>
    /// Height at which the shot lands (the target's middle, or the ground).
    /// </summary>
    public float HDestiny { get; set; }
    public int Damage { get; set; }
    public ZXDamageType DamageType { get; set; }
    public float DamageRadius { get; set; }
    public ZXProyectileType ProyectileType { get; set; }
    public float FactorPush { get; set; }
    public float FactorBurn { get; set; }
    public ZXEntity Sender { get; set; }
    public ZXEntity TargetEntity { get; set; }

    /// <summary>
    /// The command whose damage rules apply when the shot lands.
    /// </summary>
    public void SetCommandParameters(ZXCommand command)
    {
        this.command = command;
    }

    protected override void OnSceneAdded()
    {
        base.OnSceneAdded();
        startH = H;
        totalDistance = Distance(Origin, Destiny);
        Angle = AngleToLookAt(Destiny);
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        if (!InScene)
            return;

        float step = Speed * UpdateMS / 1000f;
        float left = Distance(Position, Destiny);
        if (step <= 0f || left <= step)
        {
            Position = Destiny;
            H = HDestiny;
            Land();
            return;
        }

        PointF position = Position;
        Position = new PointF(position.X + (Destiny.X - position.X) * step / left, position.Y + (Destiny.Y - position.Y) * step / left);

        // Height goes straight from the start to the landing height; arrows and grenades also
        // rise on an arc, a quarter of the whole distance high at the middle.
        float done = totalDistance <= 0f ? 1f : 1f - (left - step) / totalDistance;
        float h = startH + (HDestiny - startH) * done;
        if (ProyectileType == ZXProyectileType.Arrow || ProyectileType == ZXProyectileType.BigArrow || ProyectileType == ZXProyectileType.Grenade)
            h += totalDistance * done * (1f - done);
        H = h;
    }

    /// <summary>
    /// The shot arrives: its command applies the damage at the destination, then the shot goes.
    /// </summary>
    void Land()
    {
        ZXCommand landingCommand = command;
        ZXEntity sender = Sender;
        ZXEntity target = TargetEntity;
        // A target that died or left during the flight is no longer hit as an entity.
        if (target != null && (target.Disposed || !target.InScene))
            target = null;
        if (landingCommand != null && sender != null)
            landingCommand.ApplyDamage(sender, target, Destiny);
        RemoveFromScene();
        Dispose();
    }

    protected override void OnDisposedFromPool()
    {
        base.OnDisposedFromPool();
        command = null;
        Sender = null;
        TargetEntity = null;
        Speed = 0f;
        Damage = 0;
        DamageRadius = 0f;
        FactorPush = 0f;
        FactorBurn = 0f;
        HDestiny = 0f;
        ProyectileType = ZXProyectileType.None;
    }

    static float Distance(PointF a, PointF b)
    {
        float dx = b.X - a.X;
        float dy = b.Y - a.Y;
        return (float)Math.Sqrt(dx * dx + dy * dy);
    }
}
