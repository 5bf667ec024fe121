// Stand-in for PAComun's SAActorAviso (alarm-system domain): who sends, receives, does or is the subject of an aviso, by kind and ID, with its name read from BD.
using System.Linq;
using System.Xml.Serialization;
using BD;

namespace PAComun.SistemaAvisos
{
    public enum SATipoActor
    {
        Cliente = 1,
        CLIENTE = Cliente,
        Trabajador = 2,
        TRABAJADOR = Trabajador,
        Grupo = 3,
        GRUPO_TRABAJADORES = Grupo,
        Perfil = Grupo,
        Recurso = 4,
        Zona = 5,
        Sistema = 6,
        TodosTrabajadores = 7,
        SuperOK = 9
    }

    [XmlInclude(typeof(SAActorAviso_Cliente)), XmlInclude(typeof(SAActorAviso_Trabajador)), XmlInclude(typeof(SAActorAviso_GrupoTrabajador))]
    [XmlInclude(typeof(SAActorAviso_Recurso)), XmlInclude(typeof(SAActorAviso_Zona)), XmlInclude(typeof(SAActorAviso_Sistema))]
    [XmlInclude(typeof(SAActorAviso_TodosTrabajadores))]
    public class SAActorAviso
    {
        public int ID { get; set; }

        public int IDTipoActor { get; set; }

        public bool EsPersona => IDTipoActor == (int)SATipoActor.Cliente || IDTipoActor == (int)SATipoActor.Trabajador;

        public static SAActorAviso De(SATipoActor tipo, int id)
        {
            SAActorAviso actor;
            switch (tipo)
            {
                case SATipoActor.Cliente: actor = new SAActorAviso_Cliente(); break;
                case SATipoActor.Trabajador: actor = new SAActorAviso_Trabajador(); break;
                case SATipoActor.Grupo: actor = new SAActorAviso_GrupoTrabajador(); break;
                case SATipoActor.Recurso: actor = new SAActorAviso_Recurso(); break;
                case SATipoActor.Zona: actor = new SAActorAviso_Zona(); break;
                case SATipoActor.Sistema: actor = new SAActorAviso_Sistema(); break;
                case SATipoActor.TodosTrabajadores: actor = new SAActorAviso_TodosTrabajadores(); break;
                default: actor = new SAActorAviso { IDTipoActor = (int)tipo }; break;
            }
            actor.ID = id;
            return actor;
        }

        // conUbicacion: a resident's name is followed by the room he is in.
        public string ToStringCompleto(BDDataContext dc, bool conUbicacion)
        {
            switch ((SATipoActor)IDTipoActor)
            {
                case SATipoActor.Cliente:
                    string nombre = dc.PAC_Personas.FirstOrDefault(p => p.ID == ID)?.NombreCompleto ?? "Cliente " + ID;
                    PLA_Zona habitacion = conUbicacion ? dc.CLI_Clientes.FirstOrDefault(c => c.IDPersona == ID)?.HabitacionActual(dc) : null;
                    return habitacion == null ? nombre : nombre + " (" + habitacion.Nombre + ")";
                case SATipoActor.Trabajador:
                    return dc.PAC_Personas.FirstOrDefault(p => p.ID == ID)?.NombreCompleto ?? "Trabajador " + ID;
                case SATipoActor.Grupo:
                    return dc.TRA_GrupoTrabajadors.FirstOrDefault(g => g.ID == ID)?.Nombre ?? "Grupo " + ID;
                case SATipoActor.Recurso:
                    return dc.REC_Recursos.FirstOrDefault(r => r.ID == ID)?.NombreRecurso ?? "Recurso " + ID;
                case SATipoActor.Zona:
                    return dc.PLA_Zonas.FirstOrDefault(z => z.ID == ID)?.Nombre ?? "Zona " + ID;
                case SATipoActor.Sistema:
                    return "Sistema";
                case SATipoActor.TodosTrabajadores:
                    return "Todos los trabajadores";
                default:
                    return dc.VSBA_Actors.FirstOrDefault(a => a.IDTipoActor == IDTipoActor && a.IDActor == ID)?.Nombre ?? (SATipoActor)IDTipoActor + " " + ID;
            }
        }

        public override bool Equals(object obj)
        {
            return obj is SAActorAviso otro && otro.IDTipoActor == IDTipoActor && otro.ID == ID;
        }

        public override int GetHashCode()
        {
            return IDTipoActor * 397 ^ ID;
        }
    }

    public class SAActorAviso_Cliente : SAActorAviso
    {
        public SAActorAviso_Cliente() { IDTipoActor = (int)SATipoActor.Cliente; }
    }

    public class SAActorAviso_Trabajador : SAActorAviso
    {
        public SAActorAviso_Trabajador() { IDTipoActor = (int)SATipoActor.Trabajador; }
    }

    public class SAActorAviso_GrupoTrabajador : SAActorAviso
    {
        public SAActorAviso_GrupoTrabajador() { IDTipoActor = (int)SATipoActor.Grupo; }
    }

    public class SAActorAviso_Recurso : SAActorAviso
    {
        public SAActorAviso_Recurso() { IDTipoActor = (int)SATipoActor.Recurso; }
    }

    public class SAActorAviso_Zona : SAActorAviso
    {
        public SAActorAviso_Zona() { IDTipoActor = (int)SATipoActor.Zona; }
    }

    public class SAActorAviso_Sistema : SAActorAviso
    {
        public SAActorAviso_Sistema() { IDTipoActor = (int)SATipoActor.Sistema; }
    }

    public class SAActorAviso_TodosTrabajadores : SAActorAviso
    {
        public SAActorAviso_TodosTrabajadores() { IDTipoActor = (int)SATipoActor.TodosTrabajadores; }
    }
}
