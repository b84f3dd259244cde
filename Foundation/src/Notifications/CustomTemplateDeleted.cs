/*
 * Message carrying a custom template's id; the id is set once in the constructor and only read
 * afterwards.
 */
using System;

namespace Foundation.Notifications
{
    public class CustomTemplateDeleted
    {
        private readonly Guid _templateId;

        public CustomTemplateDeleted(Guid templateId)
        {
            _templateId = templateId;
        }

        public Guid TemplateId
        {
            get { return _templateId; }
        }
    }
}
