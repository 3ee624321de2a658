/*
 * Pairs a subject with a parent category in one mutable holder; the constructor only copies both
 * arguments into the settable properties.
 */
namespace UI.Modules;

using Domain;

class CategoryGridDataSource
{
    public CategoryGridDataSource(Subject subject, Category parentCategory)
    {
        Subject = subject;
        Category = parentCategory;
    }
    public Subject Subject { get; set; }
    public Category Category { get; set; }
}
