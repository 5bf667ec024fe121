namespace Modulo_Avisos.Clases.BuscadorActores
{
    using PAComun.SistemaAvisos;
    using PGNucleo;

    /// <summary>
    /// Item que contiene los datos que queremos devolver como resultado de seleccionar un actor
    /// </summary>
    public class ItemResultado
    {
        /// <summary>
        /// ID del actor en la base de datos
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Nombre del actor
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Tipo de actor
        /// </summary>
        public SATipoActor TipoActor { get; set; }

        /// <summary>
        /// Información del actor:
        ///     - Si el actor es un trabajador -> Grupo de trabajadores al que pertenece
        ///     - Si el actor es un cliente -> Localización del cliente
        ///     - En caso contrario el valor es null
        /// </summary>
        public ParCombo Info { get; set; }

        /// <summary>
        /// Devuelve el nombre del actor junto con la información
        /// </summary>
        public string NombreCompuesto
        {
            get
            {
                // With Info, the name gets its text in parentheses: Nombre "X" with Info.Texto "Y"
                // gives "X (Y)". A null Nombre here yields " (Y)", because null concatenates as
                // empty.
                if (Info != null)
                {
                    return Nombre + " (" + Info.Texto + ")";
                }
                // Without Info, a null Nombre becomes "", so this property never returns null.
                return Nombre ?? "";
            }
        }

        /// <summary>
        /// Transforma este item en un SAActor
        /// </summary>
        /// <returns>SAActor</returns>
        public SAActorAviso ToSAActorAviso()
        {
            // Only CLIENTE, TRABAJADOR and GRUPO_TRABAJADORES map to an actor. Any other TipoActor
            // returns null.
            switch (TipoActor)
            {
                case SATipoActor.CLIENTE:
                    return SAActorAviso.De(SATipoActor.CLIENTE, ID);
                case SATipoActor.TRABAJADOR:
                    return SAActorAviso.De(SATipoActor.TRABAJADOR, ID);
                case SATipoActor.GRUPO_TRABAJADORES:
                    return SAActorAviso.De(SATipoActor.GRUPO_TRABAJADORES, ID);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Transforma este item en un VSBA_Actor
        /// </summary>
        /// <returns>VSBA_Actor</returns>
        public BD.VSBA_Actor ToVSBA_Actor()
        {
            BD.VSBA_Actor vSBA_Actor = null;

            // The Tipo label comes from PAComun resources for each actor type, so its text depends
            // on those resources.
            switch (TipoActor)
            {
                case SATipoActor.CLIENTE:
                    vSBA_Actor = new BD.VSBA_Actor() { Tipo = PAComun.Properties.Resources.Cliente };
                    break;
                case SATipoActor.TRABAJADOR:
                    vSBA_Actor = new BD.VSBA_Actor() { Tipo = PAComun.Properties.Resources.Clases_Trabajador };
                    break;
                case SATipoActor.GRUPO_TRABAJADORES:
                    vSBA_Actor = new BD.VSBA_Actor() { Tipo = PAComun.Properties.Resources.Buscadores_GrupoTrabajadores };
                    break;
            }

            // IDTipoActor stores the enum's numeric value.
            vSBA_Actor.IDTipoActor = (int)TipoActor;
            vSBA_Actor.IDActor = ID;
            vSBA_Actor.Nombre = Nombre;
            // Unlike the NombreCompuesto property, this prefixes the type label and ignores Info:
            // Tipo "T" and Nombre "X" give "T X".
            vSBA_Actor.NombreCompuesto = vSBA_Actor.Tipo + " " + Nombre;

            return vSBA_Actor;
        }

        /// <summary>
        /// Obtiene este itemResultado a partir de un ItemTrabajador
        /// </summary>
        /// <param name="itemTrabajador">ItemTrabajador</param>
        /// <returns>ItemResultado</returns>
        public static ItemResultado De(Clases.BuscadorActores.BuscadorTrabajadoresDestino.ItemTrabajador itemTrabajador)
        {
            // Info pairs the worker type name with its ID, so NombreCompuesto shows the type after
            // the name.
            return new ItemResultado()
            {
                ID = itemTrabajador.ID,
                Nombre = itemTrabajador.Nombre,
                Info = new ParCombo(itemTrabajador.TipoTrabajador, itemTrabajador.IDTipoTrabajador),
                TipoActor = SATipoActor.TRABAJADOR
            };
        }

        /// <summary>
        /// Obtiene este itemResultado a partir de un ItemGrupoTrabajadores
        /// </summary>
        /// <param name="itemGrupoTrabajadores">ItemGrupoTrabajadores</param>
        /// <returns>ItemResultado</returns>
        public static ItemResultado De(Clases.BuscadorActores.BuscadorGruposTrabajadoresDestino.ItemGrupoTrabajadores itemGrupoTrabajadores)
        {
            return new ItemResultado()
            {
                ID = itemGrupoTrabajadores.ID,
                Nombre = itemGrupoTrabajadores.Nombre,
                Info = new ParCombo(itemGrupoTrabajadores.TipoTrabajador, itemGrupoTrabajadores.IDTipoTrabajador),
                TipoActor = SATipoActor.GRUPO_TRABAJADORES
            };
        }

        /// <summary>
        /// Obtiene este itemResultado a partir de un ItemCliente
        /// </summary>
        /// <param name="itemCliente">ItemCliente</param>
        /// <returns>ItemResultado</returns>
        public static ItemResultado De(Clases.BuscadorActores.BuscadorClientesReferencia.ItemCliente itemCliente)
        {
            ItemResultado itemResultado = new ItemResultado();

            itemResultado.ID = itemCliente.ID;
            itemResultado.Nombre = itemCliente.Nombre;
            // A client gets Info only when it has an IdHabitacion. Otherwise Info stays null and
            // NombreCompuesto is just the name.
            if (itemCliente.IdHabitacion.HasValue)
            {
                itemResultado.Info = new ParCombo(itemCliente.Habitacion, itemCliente.IdHabitacion.Value);
            }
            itemResultado.TipoActor = SATipoActor.CLIENTE;

            return itemResultado;
        }
    }
}
