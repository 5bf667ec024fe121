// Stand-in for PGNucleo's PGCampoBusqueda_ComboBox (host framework): a field whose value is the ID chosen from an entity or a query.
using System;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGCampoBusqueda_ComboBox : PGCampoBusqueda
    {
        public PGCampoBusqueda_ComboBox(string campo, string titulo, object valorInicial, TipoOperadorCampoBusqueda operador, Type tipoEntidad, string valueMember, string displayMember)
        {
            Campo = campo;
            Titulo = titulo;
            Valor = valorInicial;
            Operador = operador;
        }

        public PGCampoBusqueda_ComboBox(string campo, string titulo, object valorInicial, TipoOperadorCampoBusqueda operador, string consultaSQL, string valueMember, string displayMember)
            : this(campo, titulo, valorInicial, operador, (Type)null, valueMember, displayMember)
        {
        }

        public bool PermitirMultiplesValores { get; set; }

        public override string Texto
        {
            set { Valor = LeerNumero(value); }
        }
    }
}
